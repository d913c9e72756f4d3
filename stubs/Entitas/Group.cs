// Stand-in for Entitas's IGroup/Group<TEntity> (library not available here): the live set of entities matching a
// matcher. A replace keeps membership untouched but still raises Removed then Added, so Added-collectors collect.
using System.Collections;
using System.Collections.Generic;

namespace Entitas {

    public delegate void GroupChanged<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        where TEntity : class, IEntity;
    public delegate void GroupUpdated<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent previousComponent, IComponent newComponent)
        where TEntity : class, IEntity;

    public interface IGroup {
        int count { get; }
    }

    public interface IGroup<TEntity> : IGroup, IEnumerable<TEntity> where TEntity : class, IEntity {
        event GroupChanged<TEntity> OnEntityAdded;
        event GroupChanged<TEntity> OnEntityRemoved;
        event GroupUpdated<TEntity> OnEntityUpdated;
        IMatcher<TEntity> matcher { get; }
        bool ContainsEntity(TEntity entity);
        TEntity[] GetEntities();
        List<TEntity> GetEntities(List<TEntity> buffer);
        TEntity GetSingleEntity();
    }

    public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity {
        public event GroupChanged<TEntity> OnEntityAdded;
        public event GroupChanged<TEntity> OnEntityRemoved;
        public event GroupUpdated<TEntity> OnEntityUpdated;

        readonly IMatcher<TEntity> _matcher;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        TEntity[] _entitiesCache;

        public Group(IMatcher<TEntity> matcher) { _matcher = matcher; }

        public int count { get { return _entities.Count; } }
        public IMatcher<TEntity> matcher { get { return _matcher; } }

        public bool ContainsEntity(TEntity entity) { return _entities.Contains(entity); }

        /// Cached until membership changes; callers must not write to it.
        public TEntity[] GetEntities() {
            if (_entitiesCache == null) {
                _entitiesCache = new TEntity[_entities.Count];
                _entities.CopyTo(_entitiesCache);
            }
            return _entitiesCache;
        }

        /// Clears the caller's list, fills it in place and returns it.
        public List<TEntity> GetEntities(List<TEntity> buffer) {
            buffer.Clear();
            buffer.AddRange(_entities);
            return buffer;
        }

        /// Null when empty, the entity when there is one, a throw when there are more.
        public TEntity GetSingleEntity() {
            var c = _entities.Count;
            if (c == 0) return null;
            if (c > 1) {
                throw new EntitasException("Cannot get the single entity from " + this + "!\nGroup contains " + c + " entities:",
                    "Make sure a group has at most one entity before calling GetSingleEntity().");
            }
            foreach (var entity in _entities) return entity;
            return null;
        }

        public IEnumerator<TEntity> GetEnumerator() { return _entities.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public override string ToString() { return "Group(" + _matcher + ")"; }

        internal void HandleEntitySilently(TEntity entity) {
            if (_matcher.Matches(entity)) AddSilently(entity);
            else RemoveSilently(entity);
        }

        /// An added or removed component: joins or leaves the group, raising the event with that component.
        internal void HandleEntity(TEntity entity, int index, IComponent component) {
            if (_matcher.Matches(entity)) {
                if (AddSilently(entity)) OnEntityAdded?.Invoke(this, entity, index, component);
            } else if (RemoveSilently(entity)) {
                OnEntityRemoved?.Invoke(this, entity, index, component);
            }
        }

        internal void UpdateEntity(TEntity entity, int index, IComponent previousComponent, IComponent newComponent) {
            if (!_entities.Contains(entity)) return;
            OnEntityRemoved?.Invoke(this, entity, index, previousComponent);
            OnEntityAdded?.Invoke(this, entity, index, newComponent);
            OnEntityUpdated?.Invoke(this, entity, index, previousComponent, newComponent);
        }

        /// <summary>
        /// Entitas also retains an entity when it joins a group and releases it when it leaves.
        /// This stub does neither, so group membership never shows in retainCount.
        /// </summary>
        bool AddSilently(TEntity entity) {
            if (!entity.isEnabled || !_entities.Add(entity)) return false;
            _entitiesCache = null;
            return true;
        }

        bool RemoveSilently(TEntity entity) {
            if (!_entities.Remove(entity)) return false;
            _entitiesCache = null;
            return true;
        }
    }
}
