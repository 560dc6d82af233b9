// Stand-in for the Unity engine's object model (UnityEngine), not Unity itself: it does what the
// engine does for this library's code, the component lifecycle, prefab copies and destruction.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

#pragma warning disable 660, 661

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool m_destroyed;

        static bool IsNull(Object o)
        {
            return o is null || o.m_destroyed;
        }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Destroys at once, unlike Unity, which waits until the end of the frame; any argument
        /// that is not a GameObject, a component included, throws InvalidCastException here, where
        /// Unity removes the component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).DestroyTree();
        }

        /// <summary>
        /// As Destroy in this stub, so a component argument throws here too.
        /// </summary>
        public static void DestroyImmediate(Object obj)
        {
            ((GameObject)obj).DestroyTree();
        }

        // Copies the original's GameObject with its children and components, as a prefab is copied.
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            GameObject copy = CopyTree(source, copies);
            foreach (KeyValuePair<Object, Object> pair in copies)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, copies);
                }
            }
            copy.transform.SetParent(parent);
            GameObject.Wake(GameObject.Collect(copy));
            return (T)copies[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(source.name) { activeSelf = source.activeSelf };
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (Component component in source.m_components)
            {
                if (!(component is Transform))
                {
                    copies[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType()));
                }
            }
            foreach (Transform child in source.transform.m_children)
            {
                CopyTree(child.gameObject, copies).transform.SetParent(copy.transform);
            }
            return copy;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> copies)
        {
            for (Type type = from.GetType(); type != typeof(Component) && type != typeof(object); type = type.BaseType)
            {
                // Copies every instance field, private ones without SerializeField included, while
                // Unity's Instantiate copies only serialized fields and leaves the rest at their
                // defaults.
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(to, CopyValue(field.GetValue(from), copies));
                }
            }
        }

        // References into the copied hierarchy point at their copies, events start without
        // listeners, and objects of the project's [Serializable] classes are copied.
        static object CopyValue(object value, Dictionary<Object, Object> copies)
        {
            if (value is Object obj)
            {
                return copies.TryGetValue(obj, out Object copy) ? copy : obj;
            }
            if (value is Events.UnityEvent)
            {
                return new Events.UnityEvent();
            }
            // Lists, arrays and other system types are passed as the same reference, so a copy
            // shares them with its original, where Unity gives the copy its own serialized list or
            // array.
            if (value == null || value.GetType().Assembly == typeof(object).Assembly
                || !value.GetType().IsDefined(typeof(SerializableAttribute), false))
            {
                return value;
            }
            object clone = RuntimeHelpers.GetUninitializedObject(value.GetType());
            CopyFields(value, clone, copies);
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> m_components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = (Transform)Attach(new Transform());
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; internal set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value)
            {
                activeSelf = true;
                Wake(Collect(this));
                return;
            }
            List<Component> wasActive = Collect(this);
            activeSelf = false;
            foreach (Component component in wasActive)
            {
                if (component.m_enabled)
                {
                    component.m_enabled = false;
                    component.Send("OnDisable");
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!typeof(Transform).IsAssignableFrom(require.type) && !m_components.Exists(require.type.IsInstanceOfType))
                {
                    AddComponent(require.type);
                }
            }
            Component component = Attach((Component)Activator.CreateInstance(type));
            Wake(new List<Component> { component });
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in m_components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            m_components.Add(component);
            return component;
        }

        // The components of go and its children that are active in the hierarchy, parents first.
        internal static List<Component> Collect(GameObject go)
        {
            List<Component> list = new List<Component>();
            if (go.activeInHierarchy)
            {
                list.AddRange(go.m_components);
                foreach (Transform child in go.transform.m_children)
                {
                    list.AddRange(Collect(child.gameObject));
                }
            }
            return list;
        }

        // Awake (once) and OnEnable for each component, then Start (once) for those still active.
        internal static void Wake(List<Component> list)
        {
            foreach (Component component in list)
            {
                if (component.m_destroyed || component.m_enabled || !component.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (!component.m_awake)
                {
                    component.m_awake = true;
                    component.Send("Awake");
                }
                component.m_enabled = true;
                component.Send("OnEnable");
            }
            // Start runs here at once, unlike Unity, which runs Awake and OnEnable immediately but
            // delays Start until before the component's first Update.
            foreach (Component component in list)
            {
                if (!component.m_destroyed && !component.m_started && component.gameObject.activeInHierarchy)
                {
                    component.m_started = true;
                    component.Send("Start");
                }
            }
        }

        internal void DestroyTree()
        {
            transform.SetParent(null);
            foreach (Transform child in transform.m_children.ToArray())
            {
                child.gameObject.DestroyTree();
            }
            foreach (Component component in m_components)
            {
                component.Send("OnDestroy");
                component.m_destroyed = true;
            }
            m_destroyed = true;
        }
    }

    public class Component : Object
    {
        internal bool m_awake;
        internal bool m_enabled;
        internal bool m_started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // Calls the engine message on the most derived type that declares it, private or not.
        internal void Send(string message)
        {
            for (Type type = GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        internal List<Transform> m_children = new List<Transform>();
        Transform m_parent;

        public Transform parent
        {
            get { return m_parent; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return m_children.Count; }
        }

        public void SetParent(Transform parent)
        {
            m_parent?.m_children.Remove(this);
            m_parent = parent;
            parent?.m_children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }
    }

    public class RectTransform : Transform
    {
    }
}
