// Stand-in for Unity's UnityEngine.GameObject (engine not available here): named object with components, a Transform hierarchy and active state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> _components = new List<Component>();
        internal bool _activeSelf = true;
        Transform _transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            // Every GameObject here gets a RectTransform, unlike Unity, where only UI objects
            // carry one and a plain GameObject has a Transform.
            _transform = new RectTransform { _gameObject = this };
            _components.Add(_transform);
            StandInEngine.objects.Add(this);
            foreach (var t in components) AddComponent(t);
        }

        public Transform transform { get => _transform; internal set => _transform = value; }
        public GameObject gameObject => this;
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf => _activeSelf;
        public bool activeInHierarchy => !_destroyed && _activeSelf && (ReferenceEquals(_transform._parent, null) || _transform._parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (_activeSelf == value || _destroyed) return;
            _activeSelf = value;
            StandInEngine.Sync(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            if (typeof(Transform).IsAssignableFrom(type)) return _transform;
            // No DisallowMultipleComponent check is made here, so a second copy is added anyway;
            // Unity refuses such a component and logs an error.
            var c = (Component)Activator.CreateInstance(type, true);
            c._gameObject = this;
            _components.Add(c);
            if (c is MonoBehaviour b) { StandInEngine.behaviours.Add(b); StandInEngine.Sync(b); }
            return c;
        }

        public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => _components.FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponents<T>() => _components.OfType<T>().ToArray();
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            list.AddRange(go._components.OfType<T>());
            foreach (var child in go._transform._children) Collect(child.gameObject, includeInactive, list);
        }
        /// <summary>
        /// Inactive objects on the way up are searched too; Unity's GetComponentInParent without
        /// includeInactive passes over inactive GameObjects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (var t = _transform; !ReferenceEquals(t, null); t = t._parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        /// <summary>
        /// Only an exact name matches here; Unity's Find also takes a path with '/' through the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) => StandInEngine.objects.FirstOrDefault(g => !g._destroyed && g.activeInHierarchy && g.name == name);

        /// <summary>
        /// Nothing is logged when no behaviour has the method; Unity's SendMessage defaults to
        /// requiring a receiver and logs an error in that case.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in _components.OfType<MonoBehaviour>().ToArray())
            {
                var m = StandInEngine.FindMethod(b.GetType(), methodName, -1);
                if (m != null) StandInEngine.Invoke(b, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        internal GameObject _gameObject;
        public GameObject gameObject => _gameObject;
        public Transform transform => _gameObject?.transform;
        public string tag { get => _gameObject.tag; set => _gameObject.tag = value; }
        public bool CompareTag(string tag) => _gameObject.tag == tag;
        internal override string GetName() => _gameObject?.name ?? "";
        internal override void SetName(string value) { if (_gameObject != null) _gameObject.name = value; }

        public T GetComponent<T>() => _gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => _gameObject.GetComponent(type);
        public T[] GetComponents<T>() => _gameObject.GetComponents<T>();
        public bool TryGetComponent<T>(out T component) => _gameObject.TryGetComponent(out component);
        public T GetComponentInChildren<T>(bool includeInactive = false) => _gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => _gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => _gameObject.GetComponentInParent<T>();
        public void SendMessage(string methodName, object value = null) => _gameObject.SendMessage(methodName, value);
        internal virtual void ResetCopy() { }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get => _enabled;
            set { if (_enabled == value) return; _enabled = value; if (this is MonoBehaviour b && _gameObject != null) StandInEngine.Sync(b); }
        }
        public bool isActiveAndEnabled => _enabled && _gameObject != null && _gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool _awoken, _live, _started;
        internal override void ResetCopy() { _awoken = _live = _started = false; }

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine) => StandInEngine.StartCoroutine(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = StandInEngine.FindMethod(GetType(), methodName, -1);
            if (m == null || !typeof(System.Collections.IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var routine = (System.Collections.IEnumerator)StandInEngine.Invoke(this, m, m.GetParameters().Length == 0 ? null : new[] { value });
            return routine == null ? null : StandInEngine.StartCoroutine(this, routine, methodName);
        }
        public void StopCoroutine(string methodName) => StandInEngine.StopCoroutines(c => ReferenceEquals(c.owner, this) && c.methodName == methodName);
        public void StopCoroutine(System.Collections.IEnumerator routine) => StandInEngine.StopCoroutines(c => ReferenceEquals(c.owner, this) && c.root == routine);
        public void StopCoroutine(Coroutine routine) => StandInEngine.StopCoroutines(c => ReferenceEquals(c, routine));
        public void StopAllCoroutines() => StandInEngine.StopCoroutines(c => ReferenceEquals(c.owner, this));

        public void Invoke(string methodName, float time) => StandInEngine.AddInvoke(this, methodName, time, 0);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => StandInEngine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => StandInEngine.invokes.RemoveAll(i => ReferenceEquals(i.owner, this));
        public void CancelInvoke(string methodName) => StandInEngine.invokes.RemoveAll(i => ReferenceEquals(i.owner, this) && i.name == methodName);
        public bool IsInvoking() => StandInEngine.invokes.Exists(i => ReferenceEquals(i.owner, this));
        public bool IsInvoking(string methodName) => StandInEngine.invokes.Exists(i => ReferenceEquals(i.owner, this) && i.name == methodName);
    }
}
