using System;
using System.Collections.Generic;

/// <summary>
/// Collects services as they are added and initializes the asynchronous ones together. Anything
/// that is not an IAsyncService is only passed through.
/// </summary>
public class ServiceInitializer : IAsyncService {

    readonly List<IAsyncService> _asyncServices = new List<IAsyncService>();

    public T Add<T>(T service) {
        if (service is IAsyncService asyncService) {
            _asyncServices.Add(asyncService);
        }
        return service;
    }

    /// <summary>
    /// Calls back once, with this initializer, after every added service has reported; at once
    /// when there are none. A service that reports twice is counted once.
    /// </summary>
    public void Initialize(Action<IAsyncService> onInitialized) {
        var pending = new HashSet<IAsyncService>(_asyncServices);
        if (pending.Count == 0) {
            onInitialized(this);
            return;
        }
        foreach (var service in _asyncServices) {
            service.Initialize(initialized => {
                if (pending.Remove(service) && pending.Count == 0) {
                    onInitialized(this);
                }
            });
        }
    }
}
