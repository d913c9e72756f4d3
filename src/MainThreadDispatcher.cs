/*
 * Runs actions queued from any thread on the thread that called Initialize, by draining the queue
 * in Update of a persistent GameObject.
 */
using System;
using System.Threading;
using DesperateDevs.Threading;
using UnityEngine;

public class MainThreadDispatcher : MonoBehaviour {

    public static bool isOnMainThread { get { return _dispatcher.isOnThread; } }

    static Dispatcher _dispatcher;
    static bool _isInitialized;

    /// <summary>
    /// Must run on the main thread before any Queue call, since Queue would otherwise hit a null
    /// dispatcher. Repeat calls do nothing.
    /// </summary>
    public static void Initialize() {
        if(!_isInitialized) {
            _isInitialized = true;
            _dispatcher = new Dispatcher(Thread.CurrentThread);
            var go = new GameObject(typeof(MainThreadDispatcher).Name);
            go.AddComponent<MainThreadDispatcher>();
            GameObject.DontDestroyOnLoad(go);
        }
    }

    public static void Queue(Action action) {
        _dispatcher.Queue(action);
    }

    void Update() {
        _dispatcher.Run();
    }
}
