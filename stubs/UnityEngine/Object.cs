// Stand-in for the Unity engine (no engine here): UnityEngine.Object (null when destroyed, Destroy, Instantiate).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;

        internal int instanceId = ++nextId;
        internal bool destroyed;
        string objectName = "";

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        // A destroyed object compares equal to null, as in Unity.
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) =>
            other == null ? destroyed : ReferenceEquals(this, other);

        public override int GetHashCode() => instanceId;

        public override string ToString() => name + " (" + GetType().FullName + ")";

        // At the end of the frame; Destroy(obj, t) after t seconds of game time.
        public static void Destroy(Object obj) => Engine.ScheduleDestroy(obj, 0f);

        public static void Destroy(Object obj, float t) => Engine.ScheduleDestroy(obj, t);

        // The game instantiates GameObjects only.
        public static Object Instantiate(Object original) => Cloner.CloneHierarchy((GameObject)original);

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
    }

    // Instantiate: deep clone of a GameObject hierarchy, references inside it remapped to the clone.
    internal static class Cloner
    {
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        internal static GameObject CloneHierarchy(GameObject source)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<(Component src, Component dst)> pairs = new List<(Component, Component)>();
            GameObject root = CloneObject(source, null, map, pairs);
            root.name = source.name + "(Clone)";
            Transform st = source.transform, rt = root.transform;
            rt.localPosition = st.position;
            rt.lr = st.WorldRotation;
            rt.localScale = st.localScale;
            if (source.isAsset) root.activeSelfFlag = true;

            foreach ((Component src, Component dst) in pairs)
                CopyFields(src, dst, map);
            return root;
        }

        static GameObject CloneObject(GameObject src, Transform parent, Dictionary<Object, Object> map,
            List<(Component, Component)> pairs)
        {
            GameObject dst = new GameObject(src.name);
            dst.tag = src.tag;
            dst.activeSelfFlag = src.activeSelfFlag;
            map[src] = dst;
            map[src.transform] = dst.transform;
            if (parent != null) dst.transform.AttachTo(parent);
            Transform s = src.transform, d = dst.transform;
            d.lp = s.lp; d.lr = s.lr; d.ls = s.ls;

            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component copy = dst.AddComponentRaw(c.GetType());
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (Transform child in s.children.ToArray())
                CloneObject(child.gameObject, d, map, pairs);
            return dst;
        }

        static FieldInfo[] FieldsOf(Type t)
        {
            if (fieldCache.TryGetValue(t, out FieldInfo[] found)) return found;
            List<FieldInfo> list = new List<FieldInfo>();
            // Private fields are copied too, while Unity's Instantiate copies only serialized
            // fields and leaves the rest at their initial values.
            for (Type k = t; k != null && k != typeof(MonoBehaviour)
                 && k != typeof(Component) && k != typeof(Object); k = k.BaseType)
                foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public |
                                                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsLiteral) list.Add(f);
            found = list.ToArray();
            fieldCache[t] = found;
            return found;
        }

        // Every field is copied, except mutable helper objects (System.Random, queues, dictionaries ...):
        // those keep the clone's own freshly initialized instance, so clones never share them.
        // Arrays and lists are copied, with their engine-object elements remapped.
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in FieldsOf(src.GetType()))
            {
                object v = f.GetValue(src);
                if (v == null || v is string || f.FieldType.IsValueType) { f.SetValue(dst, v); continue; }
                if (v is Object o) { f.SetValue(dst, Remap(o, map)); continue; }
                if (v is Array a)
                {
                    Array copy = (Array)a.Clone();
                    if (a.Rank == 1 && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
                        for (int i = 0; i < copy.Length; i++)
                            copy.SetValue(Remap((Object)copy.GetValue(i), map), i);
                    f.SetValue(dst, copy);
                    continue;
                }
                Type vt = v.GetType();
                if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
                {
                    IList copy = (IList)Activator.CreateInstance(vt);
                    bool remap = typeof(Object).IsAssignableFrom(vt.GetGenericArguments()[0]);
                    foreach (object e in (IList)v)
                        copy.Add(remap ? Remap((Object)e, map) : e);
                    f.SetValue(dst, copy);
                }
                // any other reference: the clone keeps its own initial value
            }
        }

        static Object Remap(Object o, Dictionary<Object, Object> map) =>
            !ReferenceEquals(o, null) && map.TryGetValue(o, out Object m) ? m : o;
    }
}
