// Stand-in for UnityEngine.Object: name, liveness, Instantiate (hierarchy copy with remapped references), Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        string _name;

        public string name
        {
            get { return this is Component c ? c.gameObject.name : _name; }
            set
            {
                if (this is Component c) c.gameObject.name = value;
                else _name = value;
            }
        }

        /// <summary>
        /// Only this conversion counts a destroyed object as missing: == is not overloaded, so obj
        /// == null stays false after destruction, while Unity's == reports true.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        public static void Destroy(Object obj)
        {
            // Doomed objects that are neither a GameObject nor a Component, such as a
            // ScriptableObject, are never marked destroyed by FrameLoop.Frame and stay truthy,
            // whereas Unity destroys them.
            if (obj) FrameLoop.doomed.Add(obj);
        }

        /// <summary>
        /// Empty body: the object is not moved anywhere, unlike Unity, which moves it into a scene
        /// kept across loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // A null original fails here with a NullReferenceException from GetType, while Unity
            // throws ArgumentException.
            return (T)Clone(original, null, null, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Clone(original, parent, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Clone(original, null, position, rotation);
        }

        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly object Skip = new object();

        internal static bool Serialized(FieldInfo f)
        {
            return !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField)));
        }

        static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            var map = new Dictionary<Object, Object>();
            var go = original as GameObject ?? (original as Component)?.gameObject;
            if (go == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, map);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var root = Shell(go, map);
            foreach (var pair in map) if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
            root.name = go.name + "(Clone)";
            root.transform.Attach(parent);
            if (position.HasValue) root.transform.position = position.Value;
            if (rotation.HasValue) root.transform.localRotation = rotation.Value;
            if (root.activeInHierarchy) root.Propagate(true);
            return map[original];
        }

        static GameObject Shell(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { active = source.active };
            map[source] = go;
            var t = go.transform;
            if (source.transform is RectTransform) t = (Transform)go.Attach(typeof(RectTransform));
            map[source.transform] = t;
            t.localPosition = source.transform.localPosition;
            t.localRotation = source.transform.localRotation;
            t.localScale = source.transform.localScale;
            foreach (var c in source.components) if (!(c is Transform)) map[c] = go.Attach(c.GetType());
            foreach (var child in source.transform.children) Shell(child.gameObject, map).transform.Attach(t);
            return go;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (var type = from.GetType(); type != null && type != typeof(Object) && type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(Fields))
                {
                    if (type == typeof(MonoBehaviour) || type == typeof(Transform)) break;
                    if (type.Assembly != typeof(Object).Assembly && !Serialized(f)) continue;
                    var value = Copy(f.GetValue(from), map);
                    if (value != Skip) f.SetValue(to, value);
                }
        }

        static object Copy(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null:
                case string _:
                case ValueType _:
                    return value;
                case Object o:
                    return map.TryGetValue(o, out var mapped) ? mapped : o;
                case Delegate _:
                    return Skip;
                case Array array:
                    var a = (Array)array.Clone();
                    for (int i = 0; i < a.Length; i++) a.SetValue(Copy(a.GetValue(i), map) is var v && v != Skip ? v : a.GetValue(i), i);
                    return a;
                case IList list when value.GetType().IsGenericType:
                    var l = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) l.Add(Copy(item, map) is var v2 && v2 != Skip ? v2 : item);
                    return l;
            }
            var t = value.GetType();
            if (t.Assembly == typeof(Object).Assembly || !t.IsDefined(typeof(SerializableAttribute), false)) return Skip;
            var copy = t.GetConstructor(Fields & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true)
                : RuntimeHelpers.GetUninitializedObject(t);
            CopyFields(value, copy, map);
            return copy;
        }
    }
}
