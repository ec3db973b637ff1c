// A plain stand-in of the Unity engine's object model, written from what the game's scripts call:
// objects and their names, game objects with components and a transform hierarchy, Instantiate
// and Destroy. Every object made belongs to the one loaded scene until it is destroyed.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// Unlike Unity, whose == operator makes a destroyed object equal null, this stub defines
        /// no such operator, so after Destroy a reference still compares unequal to null and this
        /// flag is the only trace.
        /// </summary>
        internal bool destroyed;

        public static T Instantiate<T>(T original) where T : Object
        {
            Component component = original as Component;
            GameObject source = component != null ? component.gameObject : (GameObject)(Object)original;
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = source.CopyTree(copies);
            copy.name = source.name + "(Clone)";
            foreach (Object made in copies.Values)
            {
                if (made is Component)
                {
                    PointInside(made, copies);
                }
            }
            copy.WakeUp();
            return (T)copies[original];
        }

        /// <summary>
        /// Points a copied component's references at the copy, as Unity does; listeners and
        /// delegates added at run time are not carried over.
        /// </summary>
        static void PointInside(Object made, Dictionary<Object, Object> copies)
        {
            for (Type t = made.GetType(); t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(made);
                    Object copied;
                    if (value is Object && copies.TryGetValue((Object)value, out copied))
                    {
                        field.SetValue(made, copied);
                    }
                    else if (value is Object[])
                    {
                        Array items = (Array)((Array)value).Clone();
                        for (int i = 0; i < items.Length; i++)
                        {
                            Object item = (Object)items.GetValue(i);
                            if (item != null && copies.TryGetValue(item, out copied))
                            {
                                items.SetValue(copied, i);
                            }
                        }
                        field.SetValue(made, items);
                    }
                    else if (value is Events.UnityEventBase)
                    {
                        field.SetValue(made, Activator.CreateInstance(value.GetType()));
                    }
                    else if (value is Delegate)
                    {
                        field.SetValue(made, null);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike Unity, which accepts any Object, runs OnDestroy and removes it at the end of the
        /// frame, this stub destroys at once, calls nothing on the behaviours and throws
        /// InvalidCastException for anything that is not a GameObject.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Only game objects are destroyed by the game's scripts.
            GameObject go = (GameObject)obj;
            go.transform.SetParent(null);
            go.DestroyTree();
        }

        /// <summary>
        /// Unlike Unity, where FindObjectsOfType&lt;GameObject&gt;() returns the active game
        /// objects, this stub looks only among components, so that call gives an empty array.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in GameObject.scene)
            {
                if (go.activeInHierarchy)
                {
                    found.AddRange(go.GetComponents<T>());
                }
            }
            return found.ToArray();
        }

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Every live object of the loaded scene, children too, in the order they were made.
        /// </summary>
        internal static List<GameObject> scene = new List<GameObject>();

        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform, so UI code that asks for one finds it.
            AddComponent<RectTransform>();
            scene.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Unlike Unity, which also calls OnEnable or OnDisable, this stub only runs Awake on
        /// behaviours waking for the first time; deactivating calls nothing.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            WakeUp();
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T));
            component.gameObject = this;
            components.Add(component);
            WakeUp();
            return component;
        }

        public T GetComponent<T>()
        {
            T[] found = GetComponents<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
            {
                if (component is T)
                {
                    found.Add((T)(object)component);
                }
            }
            return found.ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            if (includeInactive || activeInHierarchy)
            {
                found.AddRange(GetComponents<T>());
                foreach (Transform child in transform.children)
                {
                    found.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// Runs Awake, as Unity does, on each behaviour under this object that has become active
        /// and has not woken yet.
        /// </summary>
        internal void WakeUp()
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in GetComponentsInChildren<MonoBehaviour>(false))
            {
                if (!behaviour.awake)
                {
                    behaviour.awake = true;
                    behaviour.Call("Awake");
                }
            }
        }

        internal GameObject CopyTree(Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(name);
            copy.active = active;
            copies[this] = copy;
            copies[transform] = copy.transform;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            for (int i = 1; i < components.Count; i++)
            {
                Component made = (Component)components[i].Copy();
                made.gameObject = copy;
                copy.components.Add(made);
                copies[components[i]] = made;
                MonoBehaviour behaviour = made as MonoBehaviour;
                if (behaviour != null)
                {
                    behaviour.Fresh();
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.CopyTree(copies).transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        internal void DestroyTree()
        {
            destroyed = true;
            scene.Remove(this);
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.DestroyTree();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }
    }

    public class Behaviour : Component
    {
        public virtual bool enabled { get; set; } = true;
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get; private set; }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        /// <summary>
        /// There is no world space here, so worldPositionStays changes nothing.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (this.parent != null)
            {
                this.parent.children.Remove(this);
            }
            this.parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
                gameObject.WakeUp();
            }
        }
    }

    public class RectTransform : Transform
    {
    }
}
