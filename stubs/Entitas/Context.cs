// Working replacement for Entitas contexts: entity creation, shared groups per matcher, entity indices and Reset.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public class ContextInfo
    {
        public readonly string name;
        public readonly string[] componentNames;
        public readonly Type[] componentTypes;

        public ContextInfo(string name, string[] componentNames, Type[] componentTypes)
        {
            this.name = name;
            this.componentNames = componentNames;
            this.componentTypes = componentTypes;
        }
    }

    public interface IContext
    {
        void Reset();
    }

    public interface IContext<TEntity> : IContext where TEntity : class, IEntity
    {
        TEntity CreateEntity();
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
    }

    public interface IContexts
    {
        IContext[] allContexts { get; }
    }

    public class Context<TEntity> : IContext<TEntity> where TEntity : Entity, new()
    {
        readonly int _totalComponents;
        readonly Stack<IComponent>[] _pools;
        readonly Func<IEntity, IAERC> _aercFactory;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        readonly HashSet<TEntity> _retained = new HashSet<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
        readonly List<Group<TEntity>>[] _groupsForIndex;
        readonly Dictionary<string, IEntityIndex> _entityIndices = new Dictionary<string, IEntityIndex>();

        /// <summary>
        /// startCreationIndex and contextInfo are ignored here, whereas Entitas numbers each
        /// entity's creationIndex starting from startCreationIndex.
        /// </summary>
        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<IEntity, IAERC> aercFactory)
        {
            _totalComponents = totalComponents;
            _pools = new Stack<IComponent>[totalComponents];
            _aercFactory = aercFactory;
            _groupsForIndex = new List<Group<TEntity>>[totalComponents];
            for (int i = 0; i < totalComponents; i++) _groupsForIndex[i] = new List<Group<TEntity>>();
        }

        public TEntity CreateEntity()
        {
            // Makes a new entity every time, where Entitas reuses destroyed entities once nothing
            // retains them.
            var entity = new TEntity();
            entity.Init(_totalComponents, _pools, _aercFactory, onChanged, onDestroyed);
            _entities.Add(entity);
            entity.Retain(this);
            return entity;
        }

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher)
        {
            if (!_groups.TryGetValue(matcher, out var group))
            {
                _groups.Add(matcher, group = new Group<TEntity>(matcher));
                foreach (var entity in _entities) group.Update(entity);
                foreach (var index in matcher.indices) _groupsForIndex[index].Add(group);
            }
            return group;
        }

        /// <summary>
        /// A duplicate name fails with Dictionary's ArgumentException here, and a missing one in
        /// GetEntityIndex with KeyNotFoundException, where Entitas throws its own context
        /// exceptions.
        /// </summary>
        public void AddEntityIndex(IEntityIndex entityIndex) => _entityIndices.Add(entityIndex.name, entityIndex);

        public IEntityIndex GetEntityIndex(string name) => _entityIndices[name];

        public void Reset()
        {
            foreach (var entity in _entities.ToArray()) entity.Destroy();
            _retained.RemoveWhere(e => e.aerc.retainCount == 0);
            if (_retained.Count > 0) throw new EntitasException(_retained.Count + " destroyed entities are still retained!", null);
        }

        // Add/remove: every group updates its membership first, then the handlers run.
        void onChanged(Entity e, int index, IComponent previous, IComponent component)
        {
            var entity = (TEntity)e;
            var groups = _groupsForIndex[index].ToArray();
            if (previous != null && component != null)
            {
                foreach (var group in groups) group.Replace(entity, index, previous, component);
                return;
            }
            var events = groups.Select(g => g.Update(entity)).ToArray();
            for (int i = 0; i < groups.Length; i++) events[i]?.Invoke(groups[i], entity, index, previous ?? component);
        }

        void onDestroyed(Entity e)
        {
            var entity = (TEntity)e;
            _entities.Remove(entity);
            entity.Release(this);
            if (entity.aerc.retainCount > 0) _retained.Add(entity);
        }
    }
}
