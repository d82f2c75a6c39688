// Stand-in for UnityEngine.Transform and RectTransform: hierarchy and placement (world position = sum of local positions; rotation is not simulated).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get; private set; }

        public new Transform transform
        {
            get { return this; }
        }

        public Vector3 position
        {
            // Parent scale is ignored too, while Unity scales localPosition by it.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Quaternion rotation
        {
            get { return localRotation; }
        }

        /// <summary>
        /// Empty: unlike Unity, Rotate changes nothing.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
        }

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            bool was = gameObject.activeInHierarchy;
            var world = position;
            Attach(p);
            if (worldPositionStays) position = world;
            gameObject.Changed(was);
        }

        internal void Attach(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }
    }

    public sealed class RectTransform : Transform
    {
    }
}
