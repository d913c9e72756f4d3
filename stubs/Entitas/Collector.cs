// Stand-in for Entitas's collectors and triggers (library not available here): a collector watches groups for
// Added and/or Removed events and gathers the entities into an insertion-ordered set, retaining each once.
using System.Collections.Generic;

namespace Entitas {

    public enum GroupEvent : byte { Added, Removed, AddedOrRemoved }

    public struct TriggerOnEvent<TEntity> where TEntity : class, IEntity {
        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent) {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }
    }

    public interface ICollector {
        int count { get; }
        void Activate();
        void Deactivate();
        void ClearCollectedEntities();
        IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity;
    }

    public interface ICollector<TEntity> : ICollector where TEntity : class, IEntity {
        HashSet<TEntity> collectedEntities { get; }
    }

    /// Created active. Several changes to one entity before the next clear give one entry.
    public class Collector<TEntity> : ICollector<TEntity> where TEntity : class, IEntity {
        readonly HashSet<TEntity> _collectedEntities = new HashSet<TEntity>();
        readonly IGroup<TEntity>[] _groups;
        readonly GroupEvent[] _groupEvents;
        readonly GroupChanged<TEntity> _addEntity;

        public Collector(IGroup<TEntity> group, GroupEvent groupEvent) : this(new[] { group }, new[] { groupEvent }) { }

        public Collector(IGroup<TEntity>[] groups, GroupEvent[] groupEvents) {
            if (groups.Length != groupEvents.Length) {
                throw new EntitasException("Unbalanced count with groups (" + groups.Length + ") and group events (" + groupEvents.Length + ").",
                    "Group and group event count must be equal.");
            }
            _groups = groups;
            _groupEvents = groupEvents;
            _addEntity = AddEntity;
            Activate();
        }

        public HashSet<TEntity> collectedEntities { get { return _collectedEntities; } }
        public int count { get { return _collectedEntities.Count; } }

        public void Activate() {
            for (int i = 0; i < _groups.Length; i++) {
                var group = _groups[i];
                var groupEvent = _groupEvents[i];
                group.OnEntityAdded -= _addEntity;
                group.OnEntityRemoved -= _addEntity;
                if (groupEvent != GroupEvent.Removed) group.OnEntityAdded += _addEntity;
                if (groupEvent != GroupEvent.Added) group.OnEntityRemoved += _addEntity;
            }
        }

        public void Deactivate() {
            foreach (var group in _groups) {
                group.OnEntityAdded -= _addEntity;
                group.OnEntityRemoved -= _addEntity;
            }
            ClearCollectedEntities();
        }

        public IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity {
            foreach (var entity in _collectedEntities) yield return (TCast)(object)entity;
        }

        public void ClearCollectedEntities() {
            foreach (var entity in _collectedEntities) entity.Release(this);
            _collectedEntities.Clear();
        }

        public override string ToString() {
            return "Collector(" + string.Join(", ", (object[])_groups) + ")";
        }

        void AddEntity(IGroup<TEntity> group, TEntity entity, int index, IComponent component) {
            if (_collectedEntities.Add(entity)) entity.Retain(this);
        }
    }

    public static class CollectorContextExtension {
        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher)
            where TEntity : class, IEntity {
            return context.CreateCollector(new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added));
        }

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params TriggerOnEvent<TEntity>[] triggers)
            where TEntity : class, IEntity {
            var groups = new IGroup<TEntity>[triggers.Length];
            var groupEvents = new GroupEvent[triggers.Length];
            for (int i = 0; i < triggers.Length; i++) {
                groups[i] = context.GetGroup(triggers[i].matcher);
                groupEvents[i] = triggers[i].groupEvent;
            }
            return new Collector<TEntity>(groups, groupEvents);
        }
    }

    public static class TriggerOnEventMatcherExtension {
        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);
        }

        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);
        }

        public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.AddedOrRemoved);
        }
    }
}
