// Stand-in for DesperateDevs.Threading.Dispatcher (library not available here): any thread may Queue an action;
// Run, called on the owner thread, runs what was queued so far in order.
using System;
using System.Collections.Generic;
using System.Threading;

namespace DesperateDevs.Threading {

    public class Dispatcher {
        readonly Thread _thread;
        readonly object _lock = new object();
        List<Action> _queued = new List<Action>();
        List<Action> _running = new List<Action>();

        public Dispatcher(Thread thread) { _thread = thread; }

        public bool isOnThread { get { return Thread.CurrentThread == _thread; } }

        public void Queue(Action action) {
            lock (_lock) _queued.Add(action);
        }

        /// Actions queued while running wait for the next Run.
        public void Run() {
            lock (_lock) {
                var swap = _running;
                _running = _queued;
                _queued = swap;
            }
            try {
                foreach (var action in _running) action();
            } finally {
                _running.Clear();
            }
        }
    }
}
