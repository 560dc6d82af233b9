using System.Reflection;
using UnityEngine;
using Xunit;

// The library holds static state (the language, the label registry, PlayerPrefs, running tweens).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds objects the way the engine loads a scene.
static class Scene
{
    public static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    // Sets a serialized field, private or not, as the engine's scene loader does.
    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }
}
