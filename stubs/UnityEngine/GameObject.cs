// Stand-in for the Unity engine: GameObject (components, tags, activation, finds).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        readonly Transform transformValue;

        internal string tagValue = "Untagged";
        internal long serial;
        internal bool registered;

        public string tag { get { return tagValue; } set { Engine.Retag(this, value); } }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            serial = Engine.NextSerial();
            transformValue = new Transform();
            Attach(transformValue);
            if (register) Engine.Register(this);
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public Transform transform { get { return transformValue; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfValue; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfValue) return false;
                Transform p = transformValue.parentTransform;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (value == activeSelfValue || destroyed) return;
            bool was = activeInHierarchy;
            List<GameObject> subtree = was ? Engine.ActiveSubtree(this) : null;
            activeSelfValue = value;
            if (was) Engine.Deactivated(subtree);
            else Engine.AwakeTree(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
                if (c is T t) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null) return found;
            foreach (Transform child in transformValue.children)
            {
                if (!child.gameObject.activeSelf) continue;
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            Engine.RegisterComponent(c);
            if (activeInHierarchy) Engine.Awake(c);
            return c;
        }

        /// <summary>
        /// The name is compared whole, so a name containing '/' is never taken as a path through
        /// the hierarchy, unlike Unity, where Find("a/b") looks for a child b under an object named
        /// a.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in Engine.Tagged(tag))
                if (go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var list = new List<GameObject>();
            foreach (GameObject go in Engine.Tagged(tag))
                if (go.activeInHierarchy) list.Add(go);
            return list.ToArray();
        }
    }
}
