using System;
using UnityEngine;

/// <summary>
/// Keeps the app's Reachability in step with the device's internet reachability. It is read at
/// initialization, once the systems that pass it on exist, and again whenever the app returns
/// from the background.
/// </summary>
public class ReachabilityService : IApplicationPausedListener, IAsyncService {

    readonly Contexts _contexts;

    public ReachabilityService(Contexts contexts) {
        _contexts = contexts;
        _contexts.app.CreateEntity().AddApplicationPausedListener(this);
    }

    public void Initialize(Action<IAsyncService> onInitialized) {
        updateReachability();
        onInitialized(this);
    }

    public void OnApplicationPaused(AppEntity entity, bool value) {
        if (!value) {
            updateReachability();
        }
    }

    void updateReachability() {
        var reachability = Application.internetReachability == NetworkReachability.NotReachable
            ? Reachability.Offline
            : Reachability.Online;
        // Replaced only on a change, so listeners hear about changes and not every check.
        if (!_contexts.app.hasReachability || _contexts.app.reachability.value != reachability) {
            _contexts.app.ReplaceReachability(reachability);
        }
    }
}
