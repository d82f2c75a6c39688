// Working replacement for Entitas entities: components, component pools, retain counting and destroy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public interface IComponent
    {
    }

    public interface IAERC
    {
        int retainCount { get; }
        void Retain(object owner);
        void Release(object owner);
    }

    public sealed class SafeAERC : IAERC
    {
        public HashSet<object> owners { get; } = new HashSet<object>();

        public SafeAERC(IEntity entity)
        {
        }

        public int retainCount => owners.Count;

        public void Retain(object owner)
        {
            if (!owners.Add(owner)) throw new EntitasException("Entity is already retained by " + owner + "!", null);
        }

        public void Release(object owner)
        {
            if (!owners.Remove(owner)) throw new EntitasException("Entity is not retained by " + owner + "!", null);
        }
    }

    public interface IEntity
    {
        bool isEnabled { get; }
        IAERC aerc { get; }
        bool HasComponent(int index);
        void Retain(object owner);
        void Release(object owner);
    }

    public class Entity : IEntity
    {
        IComponent[] _components;
        Stack<IComponent>[] _pools;
        Action<Entity, int, IComponent, IComponent> _changed;
        Action<Entity> _destroyed;

        public bool isEnabled { get; private set; }
        public IAERC aerc { get; private set; }

        internal void Init(int total, Stack<IComponent>[] pools, Func<IEntity, IAERC> aercFactory,
            Action<Entity, int, IComponent, IComponent> changed, Action<Entity> destroyed)
        {
            _components = new IComponent[total];
            _pools = pools;
            aerc = aercFactory(this);
            _changed = changed;
            _destroyed = destroyed;
            isEnabled = true;
        }

        public bool HasComponent(int index) => _components[index] != null;

        public IComponent GetComponent(int index) =>
            _components[index] ?? throw new EntitasException("Entity has no component at index " + index + "!", null);

        public void AddComponent(int index, IComponent component)
        {
            if (HasComponent(index)) throw new EntitasException("Entity already has a component at index " + index + "!", null);
            ReplaceComponent(index, component);
        }

        public void RemoveComponent(int index)
        {
            if (!HasComponent(index)) throw new EntitasException("Entity has no component at index " + index + "!", null);
            ReplaceComponent(index, null);
        }

        // Empty slot: added; null: removed; otherwise replaced. The old instance goes back to the pool.
        public void ReplaceComponent(int index, IComponent component)
        {
            if (!isEnabled) throw new EntitasException("Cannot change a destroyed entity!", null);
            set(index, component);
        }

        void set(int index, IComponent component)
        {
            var previous = _components[index];
            _components[index] = component;
            _changed(this, index, previous, component);
            if (previous != null && previous != component) GetComponentPool(index).Push(previous);
        }

        public Stack<IComponent> GetComponentPool(int index) => _pools[index] ?? (_pools[index] = new Stack<IComponent>());

        public T CreateComponent<T>(int index) where T : new()
        {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? (T)pool.Pop() : new T();
        }

        public void Retain(object owner) => aerc.Retain(owner);

        /// <summary>
        /// Only forwards to the AERC; Entitas's Entity.Release also raises OnEntityReleased when
        /// the count reaches zero, so the context can reuse the entity.
        /// </summary>
        public void Release(object owner) => aerc.Release(owner);

        // Disabled first, so groups drop the entity while its components are removed one by one.
        public void Destroy()
        {
            if (!isEnabled) throw new EntitasException("Entity is already destroyed!", null);
            isEnabled = false;
            for (int i = 0; i < _components.Length; i++)
            {
                if (_components[i] != null) set(i, null);
            }
            _changed = null;
            _destroyed(this);
        }
    }

    public class EntitasException : Exception
    {
        public EntitasException(string message, string hint) : base(hint != null ? message + "\n" + hint : message)
        {
        }
    }

    public static class CollectionExtension
    {
        public static TEntity SingleEntity<TEntity>(this ICollection<TEntity> collection) where TEntity : class, IEntity
        {
            if (collection.Count != 1) throw new EntitasException("Expected exactly one entity but found " + collection.Count + "!", null);
            return collection.First();
        }
    }
}
