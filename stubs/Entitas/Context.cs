// Stand-in for Entitas's IContext/Context<TEntity>/ContextInfo/IContexts (library not available here): creates and
// tracks entities, keeps groups cached by matcher value and updated synchronously, and holds the entity indices.
using System;
using System.Collections.Generic;

namespace Entitas {

    public delegate void ContextEntityChanged(IContext context, IEntity entity);

    public interface IContext {
        event ContextEntityChanged OnEntityCreated;
        event ContextEntityChanged OnEntityDestroyed;
        int totalComponents { get; }
        int count { get; }
        ContextInfo contextInfo { get; }
        void DestroyAllEntities();
        void AddEntityIndex(IEntityIndex entityIndex);
        IEntityIndex GetEntityIndex(string name);
        void Reset();
    }

    public interface IContext<TEntity> : IContext where TEntity : class, IEntity {
        TEntity CreateEntity();
        bool HasEntity(TEntity entity);
        TEntity[] GetEntities();
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
    }

    public interface IContexts {
        IContext[] allContexts { get; }
    }

    public class ContextInfo {
        public readonly string name;
        public readonly string[] componentNames;
        public readonly Type[] componentTypes;

        public ContextInfo(string name, string[] componentNames, Type[] componentTypes) {
            this.name = name;
            this.componentNames = componentNames;
            this.componentTypes = componentTypes;
        }
    }

    /// Entity objects are never reused: a destroyed entity is dropped, and creation indices keep counting up.
    public class Context<TEntity> : IContext<TEntity> where TEntity : class, IEntity, new() {
        public event ContextEntityChanged OnEntityCreated;
        public event ContextEntityChanged OnEntityDestroyed;

        readonly int _totalComponents;
        readonly int _startCreationIndex;
        readonly ContextInfo _contextInfo;
        readonly Func<IEntity, IAERC> _aercFactory;
        readonly Stack<IComponent>[] _componentPools;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
        readonly List<Group<TEntity>>[] _groupsForIndex;
        readonly Dictionary<string, IEntityIndex> _entityIndices = new Dictionary<string, IEntityIndex>();
        readonly EntityComponentChanged _onComponentAddedOrRemoved;
        readonly EntityComponentReplaced _onComponentReplaced;
        readonly EntityEvent _onDestroyEntity;
        int _creationIndex;
        TEntity[] _entitiesCache;

        /// The component array covers both totalComponents and the number of names, whichever is larger, so a
        /// context whose hard-coded total lags behind its lookup still accepts every index.
        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<IEntity, IAERC> aercFactory) {
            var names = contextInfo != null ? contextInfo.componentNames : null;
            // Entitas throws when the number of component names differs from totalComponents. This
            // stub takes the larger of the two instead.
            _totalComponents = Math.Max(totalComponents, names != null ? names.Length : 0);
            _startCreationIndex = startCreationIndex;
            _creationIndex = startCreationIndex;
            // When no info is given, Entitas builds default info with a generated name for each
            // component index. Here the names and types stay null.
            _contextInfo = contextInfo ?? new ContextInfo("Unnamed Context", null, null);
            _aercFactory = aercFactory ?? (entity => new SafeAERC(entity));
            _componentPools = new Stack<IComponent>[_totalComponents];
            _groupsForIndex = new List<Group<TEntity>>[_totalComponents];
            _onComponentAddedOrRemoved = UpdateGroupsComponentAddedOrRemoved;
            _onComponentReplaced = UpdateGroupsComponentReplaced;
            _onDestroyEntity = OnDestroyEntity;
        }

        public int totalComponents { get { return _totalComponents; } }
        public int count { get { return _entities.Count; } }
        public ContextInfo contextInfo { get { return _contextInfo; } }
        public Stack<IComponent>[] componentPools { get { return _componentPools; } }

        /// The entity is complete (enabled, retained by the context, wired to the groups) before OnEntityCreated.
        public TEntity CreateEntity() {
            // Entitas reuses a pooled entity from those destroyed and fully released when it has
            // one. Here every call makes a new object.
            var entity = new TEntity();
            entity.Initialize(_creationIndex++, _totalComponents, _componentPools, _contextInfo, _aercFactory(entity));
            _entities.Add(entity);
            entity.Retain(this);
            _entitiesCache = null;
            entity.OnComponentAdded += _onComponentAddedOrRemoved;
            entity.OnComponentRemoved += _onComponentAddedOrRemoved;
            entity.OnComponentReplaced += _onComponentReplaced;
            entity.OnDestroyEntity += _onDestroyEntity;
            OnEntityCreated?.Invoke(this, entity);
            return entity;
        }

        public bool HasEntity(TEntity entity) { return _entities.Contains(entity); }

        public TEntity[] GetEntities() {
            if (_entitiesCache == null) {
                _entitiesCache = new TEntity[_entities.Count];
                _entities.CopyTo(_entitiesCache);
            }
            return _entitiesCache;
        }

        public void DestroyAllEntities() {
            // Entitas throws after this loop if any destroyed entity is still retained by some
            // owner. This stub runs no such check.
            foreach (var entity in GetEntities()) entity.Destroy();
        }

        /// Destroys every entity and restarts creation indices; groups and indices stay and are emptied.
        public void Reset() {
            DestroyAllEntities();
            _creationIndex = _startCreationIndex;
        }

        /// Cached by matcher value; a new group starts with the existing matching entities.
        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher) {
            Group<TEntity> group;
            if (!_groups.TryGetValue(matcher, out group)) {
                group = new Group<TEntity>(matcher);
                foreach (var entity in GetEntities()) group.HandleEntitySilently(entity);
                // Entitas raises OnGroupCreated when a new group is made. This context has no such
                // event.
                _groups.Add(matcher, group);
                foreach (var index in matcher.indices) {
                    (_groupsForIndex[index] ?? (_groupsForIndex[index] = new List<Group<TEntity>>())).Add(group);
                }
            }
            return group;
        }

        public void AddEntityIndex(IEntityIndex entityIndex) {
            if (_entityIndices.ContainsKey(entityIndex.name)) {
                throw new EntitasException("Cannot add EntityIndex '" + entityIndex.name + "' to context '" + this + "'!",
                    "An EntityIndex with this name has already been added.");
            }
            _entityIndices.Add(entityIndex.name, entityIndex);
        }

        public IEntityIndex GetEntityIndex(string name) {
            IEntityIndex entityIndex;
            if (!_entityIndices.TryGetValue(name, out entityIndex)) {
                throw new EntitasException("Cannot get EntityIndex '" + name + "' from context '" + this + "'!",
                    "No EntityIndex with this name has been added.");
            }
            return entityIndex;
        }

        public override string ToString() { return _contextInfo.name; }

        void UpdateGroupsComponentAddedOrRemoved(IEntity entity, int index, IComponent component) {
            var groups = _groupsForIndex[index];
            if (groups == null) return;
            var tEntity = (TEntity)entity;
            for (int i = 0; i < groups.Count; i++) groups[i].HandleEntity(tEntity, index, component);
        }

        void UpdateGroupsComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent) {
            var groups = _groupsForIndex[index];
            if (groups == null) return;
            var tEntity = (TEntity)entity;
            for (int i = 0; i < groups.Count; i++) groups[i].UpdateEntity(tEntity, index, previousComponent, newComponent);
        }

        void OnDestroyEntity(IEntity entity) {
            var tEntity = (TEntity)entity;
            // Entitas raises OnEntityWillBeDestroyed before this step. This context has no such
            // event, so handlers only hear of a destroyed entity afterwards, through
            // OnEntityDestroyed.
            tEntity.InternalDestroy();
            _entities.Remove(tEntity);
            _entitiesCache = null;
            OnEntityDestroyed?.Invoke(this, tEntity);
            tEntity.Release(this);
        }
    }
}
