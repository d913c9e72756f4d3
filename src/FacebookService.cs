/*
 * Async service whose Initialize stores the callback and reports completion only after a coroutine
 * that yields once; no SDK call is made here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using DesperateDevs.Unity;
using DesperateDevs.Logging;

public class FacebookService : IAsyncService {

    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(FacebookService).FullName);
    Action<IAsyncService> _onInitialized;

    public FacebookService() { }

    public void Initialize(Action<IAsyncService> onInitialized) {
        _onInitialized = onInitialized;
        CoroutineRunner.Run<object>(wait(), onComplete);
    }

    void onComplete(object obj) {
        // A null callback is allowed; completion then goes unreported.
        if(_onInitialized == null) {
            return;
        }
        _onInitialized.Invoke(this);
    }

    /// <summary>
    /// Yields a single null, the shortest wait the coroutine can make before it finishes.
    /// </summary>
    IEnumerator wait() {
        yield return null;
    }

    void onInitComplete() {
        if(_onInitialized == null) {
            return;
        }
        _onInitialized.Invoke(this);
    }
}
