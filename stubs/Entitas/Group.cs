// Working replacement for Entitas groups: the live set of enabled entities matching a matcher.
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public delegate void GroupChanged<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent component) where TEntity : class, IEntity;

    public delegate void GroupUpdated<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent previousComponent, IComponent newComponent) where TEntity : class, IEntity;

    public enum GroupEvent : byte
    {
        Added,
        Removed,
        AddedOrRemoved
    }

    public interface IGroup
    {
        int count { get; }
        void RemoveAllEventHandlers();
    }

    public interface IGroup<TEntity> : IGroup where TEntity : class, IEntity
    {
        event GroupChanged<TEntity> OnEntityAdded;
        event GroupChanged<TEntity> OnEntityRemoved;
        event GroupUpdated<TEntity> OnEntityUpdated;
        IMatcher<TEntity> matcher { get; }
        bool ContainsEntity(TEntity entity);
        TEntity[] GetEntities();
        List<TEntity> GetEntities(List<TEntity> buffer);
        TEntity GetSingleEntity();
        IEnumerable<TEntity> AsEnumerable();
        HashSet<TEntity>.Enumerator GetEnumerator();
    }

    public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity
    {
        public event GroupChanged<TEntity> OnEntityAdded;
        public event GroupChanged<TEntity> OnEntityRemoved;
        public event GroupUpdated<TEntity> OnEntityUpdated;

        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        TEntity[] _entitiesCache;

        public Group(IMatcher<TEntity> matcher)
        {
            this.matcher = matcher;
        }

        public IMatcher<TEntity> matcher { get; }

        public int count => _entities.Count;

        public void RemoveAllEventHandlers()
        {
            OnEntityAdded = null;
            OnEntityRemoved = null;
            OnEntityUpdated = null;
        }

        // Silent membership update; returns the handlers to call when membership changed.
        internal GroupChanged<TEntity> Update(TEntity entity)
        {
            if (entity.isEnabled && matcher.Matches(entity))
            {
                if (!_entities.Add(entity)) return null;
                entity.Retain(this);
                _entitiesCache = null;
                return OnEntityAdded;
            }
            if (!_entities.Remove(entity)) return null;
            entity.Release(this);
            _entitiesCache = null;
            return OnEntityRemoved;
        }

        internal void Replace(TEntity entity, int index, IComponent previous, IComponent component)
        {
            if (!_entities.Contains(entity)) return;
            OnEntityRemoved?.Invoke(this, entity, index, previous);
            OnEntityAdded?.Invoke(this, entity, index, component);
            OnEntityUpdated?.Invoke(this, entity, index, previous, component);
        }

        public bool ContainsEntity(TEntity entity) => _entities.Contains(entity);

        public TEntity[] GetEntities() => _entitiesCache ?? (_entitiesCache = _entities.ToArray());

        public List<TEntity> GetEntities(List<TEntity> buffer)
        {
            buffer.Clear();
            buffer.AddRange(_entities);
            return buffer;
        }

        public TEntity GetSingleEntity()
        {
            if (count > 1) throw new EntitasException("Group " + matcher + " has " + count + " entities, expected at most one!", null);
            return _entities.FirstOrDefault();
        }

        public IEnumerable<TEntity> AsEnumerable() => _entities;

        public HashSet<TEntity>.Enumerator GetEnumerator() => _entities.GetEnumerator();
    }
}
