// Stand-in for Unity's UnityEngine.Events (engine not available here): UnityEvent/UnityEvent<T> with runtime listeners, invoked in the order added.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> _listeners = new List<Delegate>();
        public void RemoveAllListeners() => _listeners.Clear();
        public int GetListenerCount() => _listeners.Count;
        internal void Add(Delegate d) { if (d != null) _listeners.Add(d); }
        /// <summary>
        /// Only the first equal entry is removed here, so a listener added twice stays once;
        /// Unity's RemoveListener drops every runtime entry with the same target and method.
        /// </summary>
        internal void Remove(Delegate d) { int i = _listeners.IndexOf(d); if (i >= 0) _listeners.RemoveAt(i); }
        internal void Raise(Action<Delegate> call) { foreach (var d in _listeners.ToArray()) call(d); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        public void RemoveListener(UnityAction call) => Remove(call);
        public void Invoke() => Raise(d => ((UnityAction)d)());
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void RemoveListener(UnityAction<T0> call) => Remove(call);
        public void Invoke(T0 arg0) => Raise(d => ((UnityAction<T0>)d)(arg0));
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => Add(call);
        public void RemoveListener(UnityAction<T0, T1> call) => Remove(call);
        public void Invoke(T0 arg0, T1 arg1) => Raise(d => ((UnityAction<T0, T1>)d)(arg0, arg1));
    }
}
