// Stand-in for UnityEngine.GameObject: components, activation (Awake/OnEnable/OnDisable propagation), hierarchy lookups.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(typeof(Transform));
            FrameLoop.objects.Add(this);
        }

        public GameObject() : this("New Game Object")
        {
        }

        public Transform transform { get; private set; }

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
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            Changed(was);
        }

        internal void Changed(bool was)
        {
            if (was != activeInHierarchy) Propagate(!was);
        }

        internal void Propagate(bool on)
        {
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour b)
                {
                    if (on) b.Wake();
                    else b.Sleep(true);
                }
            foreach (var child in transform.children.ToArray())
                if (child.gameObject.active) child.gameObject.Propagate(on);
        }

        internal Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            if (c is Transform t && transform != null)
            {
                foreach (var child in transform.children.ToArray()) child.Attach(t);
                t.Attach(transform.parent);
                t.localPosition = transform.localPosition;
                t.localRotation = transform.localRotation;
                t.localScale = transform.localScale;
                transform.Attach(null);
                components.Remove(transform);
                transform = t;
            }
            components.Add(c);
            return c;
        }

        public Component AddComponent(Type componentType)
        {
            // RequireComponent attributes are not read, so no required components get added,
            // unlike Unity's AddComponent.
            var c = Attach(componentType);
            (c as MonoBehaviour)?.Wake();
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T found) return found;
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            var all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(list, includeInactive);
            return list.ToArray();
        }

        void Collect<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var c in components)
                if (c is T found) list.Add(found);
            foreach (var child in transform.children) child.gameObject.Collect(list, includeInactive);
        }
    }
}
