// Stand-in for Unity's serialization, as far as the scripts rely on it: Instantiate copies the serialized
// fields of each component (remapping references inside the cloned hierarchy), and a component or asset
// created at runtime gets empty lists, arrays and strings where Unity's loader would give them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Serialization
    {
        static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();

        static bool IsLeaf(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector2)
            || t == typeof(Vector3) || t == typeof(Color) || typeof(Object).IsAssignableFrom(t);

        static bool IsCollection(Type t) => (t.IsArray && t.GetArrayRank() == 1 && IsLeaf(t.GetElementType()))
            || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && IsLeaf(t.GetGenericArguments()[0]));

        static FieldInfo[] Fields(Type type)
        {
            if (cache.TryGetValue(type, out var found)) return found;
            var list = new List<FieldInfo>();
            // Public fields marked NonSerialized are still copied here, though Unity skips them.
            // Only leaf values and one-level arrays or List<T> of them are copied, while Unity
            // also copies fields of Serializable classes and structs.
            for (var t = type; t != null && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                        && (IsLeaf(f.FieldType) || IsCollection(f.FieldType)))
                        list.Add(f);
            return cache[type] = list.ToArray();
        }

        static object Empty(Type t) => t == typeof(string) ? "" : t.IsArray ? Array.CreateInstance(t.GetElementType(), 0) : Activator.CreateInstance(t);

        public static void FillDefaults(object obj)
        {
            foreach (var f in Fields(obj.GetType()))
                if (f.GetValue(obj) == null && (f.FieldType == typeof(string) || IsCollection(f.FieldType)))
                    f.SetValue(obj, Empty(f.FieldType));
        }

        public static Transform CloneHierarchy(Transform src, Dictionary<Object, Object> map)
        {
            var srcGo = src.gameObject;
            var go = src is RectTransform ? new GameObject(srcGo.name, typeof(RectTransform)) : new GameObject(srcGo.name);
            go.SetActiveRaw(srcGo.activeSelf);
            var t = go.transform;
            t.CopyLocal(src);
            map[srcGo] = go;
            map[src] = t;
            foreach (var c in srcGo.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                map[c] = copy;
            }
            foreach (var child in src.children.ToArray())
                CloneHierarchy(child, map).SetParentRaw(t);
            return t;
        }

        public static void CopyFields(Dictionary<Object, Object> map)
        {
            foreach (var pair in map)
            {
                if (!(pair.Key is Component) || pair.Key is Transform) continue;
                foreach (var f in Fields(pair.Key.GetType()))
                    f.SetValue(pair.Value, Copy(f.GetValue(pair.Key), f.FieldType, map));
            }
        }

        static object Remap(object v, Dictionary<Object, Object> map) =>
            v is Object o && map.TryGetValue(o, out var mapped) ? mapped : v;

        static object Copy(object v, Type type, Dictionary<Object, Object> map)
        {
            if (!IsCollection(type)) return v == null && type == typeof(string) ? "" : Remap(v, map);
            var src = (IList)v ?? Array.Empty<object>();
            if (type.IsArray)
            {
                var arr = Array.CreateInstance(type.GetElementType(), src.Count);
                for (int i = 0; i < src.Count; i++) arr.SetValue(Remap(src[i], map), i);
                return arr;
            }
            var list = (IList)Activator.CreateInstance(type);
            foreach (var e in src) list.Add(Remap(e, map));
            return list;
        }
    }
}
