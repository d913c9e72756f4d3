// Stand-in for Entitas's ReactiveSystem/MultiReactiveSystem (library not available here): each Execute takes the
// collected entities that pass Filter, clears the collector(s), and calls Execute(list) only when the list is non-empty.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IReactiveSystem : IExecuteSystem {
        void Activate();
        void Deactivate();
        void Clear();
    }

    public abstract class ReactiveSystem<TEntity> : IReactiveSystem where TEntity : class, IEntity {
        readonly ICollector<TEntity> _collector;
        readonly List<TEntity> _buffer = new List<TEntity>();
        string _toStringCache;

        protected ReactiveSystem(IContext<TEntity> context) { _collector = GetTrigger(context); }
        protected ReactiveSystem(ICollector<TEntity> collector) { _collector = collector; }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Activate() { _collector.Activate(); }
        public void Deactivate() { _collector.Deactivate(); }
        public void Clear() { _collector.ClearCollectedEntities(); }

        /// The collector is cleared before Execute(list), so changes made there trigger the next run.
        public void Execute() {
            if (_collector.count == 0) return;
            var collected = new List<TEntity>(_collector.collectedEntities);
            _collector.ClearCollectedEntities();
            ReactiveRun.Execute(this, collected, Filter, _buffer, Execute);
        }

        public override string ToString() {
            return _toStringCache ?? (_toStringCache = "ReactiveSystem(" + GetType().Name + ")");
        }
    }

    /// Gathers from collectors of several contexts; an entity seen by two collectors is handled once.
    public abstract class MultiReactiveSystem<TEntity, TContexts> : IReactiveSystem
        where TEntity : class, IEntity
        where TContexts : class, IContexts {

        readonly ICollector[] _collectors;
        readonly HashSet<TEntity> _collected = new HashSet<TEntity>();
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected MultiReactiveSystem(TContexts contexts) { _collectors = GetTrigger(contexts); }
        protected MultiReactiveSystem(ICollector[] collectors) { _collectors = collectors; }

        protected abstract ICollector[] GetTrigger(TContexts contexts);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Activate() { foreach (var c in _collectors) c.Activate(); }
        public void Deactivate() { foreach (var c in _collectors) c.Deactivate(); }
        public void Clear() { foreach (var c in _collectors) c.ClearCollectedEntities(); }

        public void Execute() {
            foreach (var collector in _collectors) {
                if (collector.count == 0) continue;
                foreach (var entity in collector.GetCollectedEntities<TEntity>()) _collected.Add(entity);
                collector.ClearCollectedEntities();
            }
            var collected = new List<TEntity>(_collected);
            _collected.Clear();
            ReactiveRun.Execute(this, collected, Filter, _buffer, Execute);
        }

        public override string ToString() { return "MultiReactiveSystem(" + GetType().Name + ")"; }
    }

    /// The shared end of both Execute forms: the entities that pass the filter are retained, handed
    /// to Execute(list) when there are any, and released after.
    static class ReactiveRun {
        internal static void Execute<TEntity>(object owner, List<TEntity> collected, Func<TEntity, bool> filter, List<TEntity> buffer, Action<List<TEntity>> execute)
            where TEntity : class, IEntity {
            foreach (var entity in collected) {
                if (filter(entity)) {
                    entity.Retain(owner);
                    buffer.Add(entity);
                }
            }
            if (buffer.Count == 0) return;
            try {
                execute(buffer);
            } finally {
                foreach (var entity in buffer) entity.Release(owner);
                buffer.Clear();
            }
        }
    }
}
