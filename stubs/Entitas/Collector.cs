// Working replacement for Entitas collectors: gathers (and retains) entities that entered or left groups.
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public interface ICollector
    {
        int count { get; }
        void Activate();
        void Deactivate();
        void ClearCollectedEntities();
        IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity;
    }

    public interface ICollector<TEntity> : ICollector where TEntity : class, IEntity
    {
        HashSet<TEntity> collectedEntities { get; }
    }

    public class Collector<TEntity> : ICollector<TEntity> where TEntity : class, IEntity
    {
        readonly IGroup<TEntity>[] _groups;
        readonly GroupEvent[] _groupEvents;

        public Collector(IGroup<TEntity> group, GroupEvent groupEvent) : this(new[] { group }, new[] { groupEvent })
        {
        }

        /// <summary>
        /// Unlike Entitas, which throws when the group and event arrays differ in length, this
        /// constructor does not compare them; a shorter event array fails in Activate with an index
        /// error instead.
        /// </summary>
        public Collector(IGroup<TEntity>[] groups, GroupEvent[] groupEvents)
        {
            _groups = groups;
            _groupEvents = groupEvents;
            Activate();
        }

        public HashSet<TEntity> collectedEntities { get; } = new HashSet<TEntity>();

        public int count => collectedEntities.Count;

        public void Activate()
        {
            for (int i = 0; i < _groups.Length; i++)
            {
                _groups[i].OnEntityAdded -= addEntity;
                _groups[i].OnEntityRemoved -= addEntity;
                if (_groupEvents[i] != GroupEvent.Removed) _groups[i].OnEntityAdded += addEntity;
                if (_groupEvents[i] != GroupEvent.Added) _groups[i].OnEntityRemoved += addEntity;
            }
        }

        public void Deactivate()
        {
            foreach (var group in _groups)
            {
                group.OnEntityAdded -= addEntity;
                group.OnEntityRemoved -= addEntity;
            }
            ClearCollectedEntities();
        }

        public void ClearCollectedEntities()
        {
            foreach (var entity in collectedEntities) entity.Release(this);
            collectedEntities.Clear();
        }

        public IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity => collectedEntities.Cast<TCast>();

        void addEntity(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        {
            if (collectedEntities.Add(entity)) entity.Retain(this);
        }
    }

    public struct TriggerOnEvent<TEntity> where TEntity : class, IEntity
    {
        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent)
        {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }
    }

    public static class TriggerOnEventMatcherExtension
    {
        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity =>
            new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);

        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity =>
            new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);

        public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity =>
            new TriggerOnEvent<TEntity>(matcher, GroupEvent.AddedOrRemoved);
    }

    public static class CollectorContextExtension
    {
        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher) where TEntity : class, IEntity =>
            context.CreateCollector(matcher.Added());

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params TriggerOnEvent<TEntity>[] triggers) where TEntity : class, IEntity =>
            new Collector<TEntity>(triggers.Select(t => context.GetGroup(t.matcher)).ToArray(), triggers.Select(t => t.groupEvent).ToArray());
    }
}
