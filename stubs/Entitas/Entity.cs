// Stand-in for Entitas's IComponent/IEntity/Entity (library not available here): a working replacement written
// from the callers in src. Components live in an array by index; every change is raised as an event the context uses.
using System;
using System.Collections.Generic;
using System.Text;

namespace Entitas {

    public interface IComponent { }

    public delegate void EntityComponentChanged(IEntity entity, int index, IComponent component);
    public delegate void EntityComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent);
    public delegate void EntityEvent(IEntity entity);

    public interface IEntity {
        event EntityComponentChanged OnComponentAdded;
        event EntityComponentChanged OnComponentRemoved;
        event EntityComponentReplaced OnComponentReplaced;
        event EntityEvent OnDestroyEntity;

        int creationIndex { get; }
        bool isEnabled { get; }
        int totalComponents { get; }
        int retainCount { get; }
        ContextInfo contextInfo { get; }

        void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo, IAERC aerc);
        IComponent GetComponent(int index);
        bool HasComponent(int index);
        IComponent[] GetComponents();
        int[] GetComponentIndices();
        void Retain(object owner);
        void Release(object owner);
        void Destroy();
        void InternalDestroy();
    }

    /// Base of the generated entities. Equality stays reference equality. Removed components are not put back in
    /// the pools: callers keep reading old component instances after a replace, so recycling them is unsafe.
    /// GetComponentPool therefore always hands out an empty stack and CreateComponent builds a new component.
    public class Entity : IEntity {
        public event EntityComponentChanged OnComponentAdded;
        public event EntityComponentChanged OnComponentRemoved;
        public event EntityComponentReplaced OnComponentReplaced;
        public event EntityEvent OnDestroyEntity;

        int _creationIndex;
        bool _isEnabled;
        IComponent[] _components = new IComponent[0];
        Stack<IComponent>[] _componentPools;
        ContextInfo _contextInfo;
        IAERC _aerc;

        public int creationIndex { get { return _creationIndex; } }
        public bool isEnabled { get { return _isEnabled; } }
        public int totalComponents { get { return _components.Length; } }
        public int retainCount { get { return _aerc.retainCount; } }
        public ContextInfo contextInfo { get { return _contextInfo; } }
        public IAERC aerc { get { return _aerc; } }

        public void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo, IAERC aerc) {
            _creationIndex = creationIndex;
            _components = new IComponent[totalComponents];
            _componentPools = componentPools;
            _contextInfo = contextInfo;
            _aerc = aerc ?? new SafeAERC(this);
            _isEnabled = true;
        }

        public void AddComponent(int index, IComponent component) {
            CheckEnabled("add", index);
            if (HasComponent(index)) {
                throw new EntitasException("Cannot add component '" + ComponentName(index) + "' to " + this + "!",
                    "You should check if an entity already has the component before adding it or use entity.ReplaceComponent().");
            }
            _components[index] = component;
            OnComponentAdded?.Invoke(this, index, component);
        }

        public void RemoveComponent(int index) {
            CheckEnabled("remove", index);
            if (!HasComponent(index)) {
                throw new EntitasException("Cannot remove component '" + ComponentName(index) + "' from " + this + "!",
                    "You should check if an entity has the component before removing it.");
            }
            RemoveAt(index);
        }

        /// Adds when absent; otherwise swaps the instance and raises a replace, even for an equal value.
        public void ReplaceComponent(int index, IComponent component) {
            CheckEnabled("replace", index);
            var previous = _components[index];
            if (previous == null) {
                AddComponent(index, component);
                return;
            }
            // Storing null here empties the slot but still raises OnComponentReplaced with a null
            // new component. Entitas raises OnComponentRemoved in that case, so listeners here see
            // a replace, not a removal.
            _components[index] = component;
            OnComponentReplaced?.Invoke(this, index, previous, component);
        }

        public IComponent GetComponent(int index) {
            var component = _components[index];
            if (component == null) {
                throw new EntitasException("Cannot get component '" + ComponentName(index) + "' from " + this + "!",
                    "You should check if an entity has the component before getting it.");
            }
            return component;
        }

        public bool HasComponent(int index) {
            // An index outside the array gives false here. Entitas reads the array slot directly,
            // so such an index throws there.
            return index >= 0 && index < _components.Length && _components[index] != null;
        }

        public IComponent[] GetComponents() {
            var list = new List<IComponent>();
            foreach (var c in _components) if (c != null) list.Add(c);
            return list.ToArray();
        }

        public int[] GetComponentIndices() {
            var list = new List<int>();
            for (int i = 0; i < _components.Length; i++) if (_components[i] != null) list.Add(i);
            return list.ToArray();
        }

        public Stack<IComponent> GetComponentPool(int index) {
            return _componentPools[index] ?? (_componentPools[index] = new Stack<IComponent>());
        }

        public T CreateComponent<T>(int index) where T : new() {
            return new T();
        }

        public void Retain(object owner) { _aerc.Retain(owner); }
        public void Release(object owner) { _aerc.Release(owner); }

        /// Asks the context to destroy this entity; the context calls InternalDestroy.
        public void Destroy() {
            if (!_isEnabled) {
                throw new EntitasException("Cannot destroy " + this + "!", "The entity is already destroyed.");
            }
            // With no OnDestroyEntity handler, this stub destroys the entity itself. Entitas only
            // raises the event, so without a listening context nothing happens there.
            if (OnDestroyEntity != null) OnDestroyEntity(this);
            else InternalDestroy();
        }

        /// Removes every component through the normal removed path, then detaches all handlers.
        public void InternalDestroy() {
            _isEnabled = false;
            for (int i = 0; i < _components.Length; i++) {
                if (_components[i] != null) RemoveAt(i);
            }
            OnComponentAdded = null;
            OnComponentRemoved = null;
            OnComponentReplaced = null;
            OnDestroyEntity = null;
        }

        public override string ToString() {
            var sb = new StringBuilder();
            sb.Append(_contextInfo != null ? _contextInfo.name : "Entity").Append("Entity_").Append(_creationIndex).Append('(');
            var indices = GetComponentIndices();
            for (int i = 0; i < indices.Length; i++) {
                if (i > 0) sb.Append(", ");
                sb.Append(ComponentName(indices[i]));
            }
            return sb.Append(')').ToString();
        }

        void RemoveAt(int index) {
            var previous = _components[index];
            _components[index] = null;
            OnComponentRemoved?.Invoke(this, index, previous);
        }

        void CheckEnabled(string action, int index) {
            if (!_isEnabled) {
                throw new EntitasException("Cannot " + action + " component '" + ComponentName(index) + "' on " + this + "!",
                    "The entity is destroyed; changing its components is not allowed.");
            }
        }

        string ComponentName(int index) {
            var names = _contextInfo != null ? _contextInfo.componentNames : null;
            return names != null && index >= 0 && index < names.Length ? names[index] : index.ToString();
        }
    }
}
