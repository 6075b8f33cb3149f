// Stand-in for the Unity engine: Object (names, Instantiate, Destroy, Unity's "fake null").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go)
                return (T)(Object)CopyGameObject(go, new Dictionary<Object, Object>());
            if (original is Component c)
            {
                var map = new Dictionary<Object, Object>();
                CopyGameObject(c.gameObject, map);
                return (T)map[c];
            }
            var copy = (T)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go) Engine.DestroyObject(go);
            else if (obj is Component c) Engine.DestroyComponent(c);
            else obj.destroyed = true;
        }

        static GameObject CopyGameObject(GameObject original, Dictionary<Object, Object> map)
        {
            var pairs = new List<Component>();
            var created = new List<GameObject>();
            GameObject root = CopyTree(original, map, pairs, created);
            root.name = original.name + "(Clone)";
            root.transform.localPosition = original.transform.position;
            foreach (Component src in pairs)
                CopyFields(src, (Component)map[src], map);
            foreach (GameObject go in created)
                Engine.Register(go);
            Engine.AwakeTree(root);
            return root;
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map, List<Component> pairs, List<GameObject> created)
        {
            var copy = new GameObject(src.name, false);
            created.Add(copy);
            copy.activeSelfValue = src.activeSelf;
            copy.tagValue = src.tagValue;
            copy.transform.localPosition = src.transform.localPosition;
            copy.transform.localScale = src.transform.localScale;
            map[src] = copy;
            map[src.transform] = copy.transform;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                map[c] = cc;
                pairs.Add(c);
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map, pairs, created);
                childCopy.transform.parentTransform = copy.transform;
                copy.transform.children.Add(childCopy.transform);
            }
            return copy;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
                return map.TryGetValue(o, out Object copy) ? copy : o;
            if (value is Events.UnityEvent e)
                return e.CopyFor(map);
            if (value is Array a)
            {
                Array arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) arr.SetValue(Remap(a.GetValue(i), map), i);
                return arr;
            }
            if (value != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in (IList)value) list.Add(Remap(item, map));
                return list;
            }
            // Any other value, such as an instance of a plain class or a dictionary, ends up
            // shared by reference between the original and the copy. Unity's Instantiate instead
            // gives a field holding a serializable class its own copy, and leaves a field of a
            // type it cannot serialize at the value it had after construction.
            return value;
        }
    }
}
