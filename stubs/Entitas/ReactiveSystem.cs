// Stand-in for Entitas's ReactiveSystem/MultiReactiveSystem (library not available here): each Execute takes the
// collected entities that pass Filter, clears the collector(s), and calls Execute(list) only when the list is non-empty.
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
            foreach (var entity in _collector.collectedEntities) {
                if (Filter(entity)) {
                    entity.Retain(this);
                    _buffer.Add(entity);
                }
            }
            _collector.ClearCollectedEntities();
            if (_buffer.Count == 0) return;
            try {
                Execute(_buffer);
            } finally {
                foreach (var entity in _buffer) entity.Release(this);
                _buffer.Clear();
            }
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
            foreach (var entity in _collected) {
                if (Filter(entity)) {
                    entity.Retain(this);
                    _buffer.Add(entity);
                }
            }
            _collected.Clear();
            if (_buffer.Count == 0) return;
            try {
                Execute(_buffer);
            } finally {
                foreach (var entity in _buffer) entity.Release(this);
                _buffer.Clear();
            }
        }

        public override string ToString() { return "MultiReactiveSystem(" + GetType().Name + ")"; }
    }
}
