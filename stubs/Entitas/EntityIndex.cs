// Stand-in for Entitas's entity indices (library not available here): PrimaryEntityIndex maps one key to one entity,
// kept up to date from a group's Added/Removed events; a duplicate key throws, an unknown key gives null.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IEntityIndex {
        string name { get; }
    }

    public class PrimaryEntityIndex<TEntity, TKey> : IEntityIndex where TEntity : class, IEntity {
        readonly string _name;
        readonly IGroup<TEntity> _group;
        readonly Func<TEntity, IComponent, TKey> _getKey;
        readonly Dictionary<TKey, TEntity> _index = new Dictionary<TKey, TEntity>();

        public PrimaryEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey) {
            _name = name;
            _group = group;
            _getKey = getKey;
            foreach (var entity in group) AddEntity(entity, ComponentOf(entity));
            group.OnEntityAdded += (g, entity, index, component) => AddEntity(entity, component);
            group.OnEntityRemoved += (g, entity, index, component) => _index.Remove(_getKey(entity, component));
        }

        public string name { get { return _name; } }

        public TEntity GetEntity(TKey key) {
            TEntity entity;
            _index.TryGetValue(key, out entity);
            return entity;
        }

        public override string ToString() { return "PrimaryEntityIndex(" + _name + ")"; }

        void AddEntity(TEntity entity, IComponent component) {
            var key = _getKey(entity, component);
            if (_index.ContainsKey(key)) {
                throw new EntitasException("Entity for key '" + key + "' already exists!",
                    "Only one entity for a primary key is allowed.");
            }
            _index.Add(key, entity);
        }

        /// For members already in the group: the component of the first matcher index the entity has.
        IComponent ComponentOf(TEntity entity) {
            foreach (var i in _group.matcher.indices) if (entity.HasComponent(i)) return entity.GetComponent(i);
            return null;
        }
    }
}
