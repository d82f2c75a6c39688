// Working replacement for Entitas entity indices: AbstractEntityIndex, PrimaryEntityIndex and EntityIndex.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public interface IEntityIndex
    {
        string name { get; }
        void Activate();
        void Deactivate();
    }

    // Does not activate itself; subclasses call Activate() once their storage exists.
    public abstract class AbstractEntityIndex<TEntity, TKey> : IEntityIndex where TEntity : class, IEntity
    {
        protected readonly IGroup<TEntity> _group;
        protected readonly Func<TEntity, IComponent, TKey> _getKey;

        protected AbstractEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey)
        {
            this.name = name;
            _group = group;
            _getKey = getKey;
        }

        public string name { get; }

        public virtual void Activate()
        {
            _group.OnEntityAdded += onEntityAdded;
            _group.OnEntityRemoved += onEntityRemoved;
        }

        public virtual void Deactivate()
        {
            _group.OnEntityAdded -= onEntityAdded;
            _group.OnEntityRemoved -= onEntityRemoved;
            clear();
        }

        protected void indexEntities(IGroup<TEntity> group)
        {
            foreach (var entity in group) addEntity(_getKey(entity, null), entity);
        }

        void onEntityAdded(IGroup<TEntity> group, TEntity entity, int index, IComponent component) => addEntity(_getKey(entity, component), entity);

        void onEntityRemoved(IGroup<TEntity> group, TEntity entity, int index, IComponent component) => removeEntity(_getKey(entity, component), entity);

        protected abstract void addEntity(TKey key, TEntity entity);

        protected abstract void removeEntity(TKey key, TEntity entity);

        protected abstract void clear();

        private protected void retain(TEntity entity)
        {
            if (!(entity.aerc is SafeAERC safeAerc && safeAerc.owners.Contains(this))) entity.Retain(this);
        }

        private protected void release(TEntity entity)
        {
            if (!(entity.aerc is SafeAERC safeAerc) || safeAerc.owners.Contains(this)) entity.Release(this);
        }
    }

    public class PrimaryEntityIndex<TEntity, TKey> : AbstractEntityIndex<TEntity, TKey> where TEntity : class, IEntity
    {
        readonly Dictionary<TKey, TEntity> _index = new Dictionary<TKey, TEntity>();

        public PrimaryEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey) : base(name, group, getKey)
        {
            Activate();
        }

        public override void Activate()
        {
            base.Activate();
            indexEntities(_group);
        }

        public TEntity GetEntity(TKey key)
        {
            _index.TryGetValue(key, out var entity);
            return entity;
        }

        protected override void clear()
        {
            foreach (var entity in _index.Values) release(entity);
            _index.Clear();
        }

        protected override void addEntity(TKey key, TEntity entity)
        {
            if (_index.ContainsKey(key)) throw new EntitasException("Entity for key '" + key + "' already exists in " + name + "!", "Only one entity for a primary key is allowed.");
            _index.Add(key, entity);
            retain(entity);
        }

        protected override void removeEntity(TKey key, TEntity entity)
        {
            _index.Remove(key);
            release(entity);
        }
    }

    public class EntityIndex<TEntity, TKey> : AbstractEntityIndex<TEntity, TKey> where TEntity : class, IEntity
    {
        readonly Dictionary<TKey, HashSet<TEntity>> _index = new Dictionary<TKey, HashSet<TEntity>>();

        public EntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey) : base(name, group, getKey)
        {
            Activate();
        }

        public override void Activate()
        {
            base.Activate();
            indexEntities(_group);
        }

        public HashSet<TEntity> GetEntities(TKey key)
        {
            if (!_index.TryGetValue(key, out var entities)) _index.Add(key, entities = new HashSet<TEntity>());
            return entities;
        }

        protected override void clear()
        {
            foreach (var entities in _index.Values)
            {
                foreach (var entity in entities) release(entity);
            }
            _index.Clear();
        }

        protected override void addEntity(TKey key, TEntity entity)
        {
            GetEntities(key).Add(entity);
            retain(entity);
        }

        protected override void removeEntity(TKey key, TEntity entity)
        {
            GetEntities(key).Remove(entity);
            release(entity);
        }
    }
}
