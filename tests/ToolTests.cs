/*
 * Checks that DaldanexToggle finds the Toggle on its own GameObject, and that
 * VeldaDexTool.ClearChildren empties a parent at once and can be called again safely.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ToolTests
{
    [Fact]
    public void ToggleWrapperHoldsItsOwnToggle()
    {
        GameObject go = new GameObject("Toggle");
        // Keeping the object inactive holds back the wrapper's Awake until the Toggle already
        // exists.
        go.SetActive(false);
        Toggle toggle = go.AddComponent<Toggle>();
        DaldanexToggle wrapper = go.AddComponent<DaldanexToggle>();
        go.SetActive(true);

        Assert.Same(toggle, wrapper.m_toggle);
    }

    [Fact]
    public void ClearChildrenDestroysEveryChildAndLeavesAnEmptyParent()
    {
        GameObject parent = new GameObject("Parent");
        Transform[] children = { Scene.Child(parent, "a").transform, Scene.Child(parent, "b").transform, Scene.Child(parent, "c").transform };

        VeldaDexTool.ClearChildren(parent.transform);

        Assert.Equal(0, parent.transform.childCount);
        // Unity's overloaded == makes a destroyed object compare equal to null.
        Assert.All(children, child => Assert.True(child == null));

        // A second call on a parent that is already empty changes nothing and leaves the parent
        // itself alive.
        VeldaDexTool.ClearChildren(parent.transform);
        Assert.Equal(0, parent.transform.childCount);
        Assert.False(parent == null);
    }
}
