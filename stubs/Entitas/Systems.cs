// Working replacement for Entitas systems: system interfaces, ReactiveSystem and Systems (run in Add order).
using System.Collections.Generic;

namespace Entitas
{
    public interface ISystem
    {
    }

    public interface IInitializeSystem : ISystem
    {
        void Initialize();
    }

    public interface IExecuteSystem : ISystem
    {
        void Execute();
    }

    public interface ICleanupSystem : ISystem
    {
        void Cleanup();
    }

    public interface ITearDownSystem : ISystem
    {
        void TearDown();
    }

    public interface IReactiveSystem : IExecuteSystem
    {
        void Activate();
        void Deactivate();
        void Clear();
    }

    public abstract class ReactiveSystem<TEntity> : IReactiveSystem where TEntity : class, IEntity
    {
        readonly ICollector<TEntity> _collector;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected ReactiveSystem(IContext<TEntity> context)
        {
            _collector = GetTrigger(context);
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);

        protected abstract bool Filter(TEntity entity);

        protected abstract void Execute(List<TEntity> entities);

        public void Activate() => _collector.Activate();

        public void Deactivate() => _collector.Deactivate();

        public void Clear() => _collector.ClearCollectedEntities();

        public void Execute()
        {
            foreach (var entity in _collector.collectedEntities)
            {
                if (Filter(entity))
                {
                    entity.Retain(this);
                    _buffer.Add(entity);
                }
            }
            _collector.ClearCollectedEntities();
            if (_buffer.Count == 0) return;
            // Unlike Entitas, which calls Execute inside try/finally, an exception here skips the
            // release and clear below, so the buffered entities stay retained.
            Execute(_buffer);
            foreach (var entity in _buffer) entity.Release(this);
            _buffer.Clear();
        }
    }

    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem
    {
        protected readonly List<IInitializeSystem> _initializeSystems = new List<IInitializeSystem>();
        protected readonly List<IExecuteSystem> _executeSystems = new List<IExecuteSystem>();
        protected readonly List<ICleanupSystem> _cleanupSystems = new List<ICleanupSystem>();
        protected readonly List<ITearDownSystem> _tearDownSystems = new List<ITearDownSystem>();

        public virtual Systems Add(ISystem system)
        {
            if (system is IInitializeSystem initializeSystem) _initializeSystems.Add(initializeSystem);
            if (system is IExecuteSystem executeSystem) _executeSystems.Add(executeSystem);
            if (system is ICleanupSystem cleanupSystem) _cleanupSystems.Add(cleanupSystem);
            if (system is ITearDownSystem tearDownSystem) _tearDownSystems.Add(tearDownSystem);
            return this;
        }

        public virtual void Initialize() => _initializeSystems.ForEach(s => s.Initialize());

        public virtual void Execute() => _executeSystems.ForEach(s => s.Execute());

        public virtual void Cleanup() => _cleanupSystems.ForEach(s => s.Cleanup());

        public virtual void TearDown() => _tearDownSystems.ForEach(s => s.TearDown());
    }
}
