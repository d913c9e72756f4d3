/*
 * Declares a service whose Initialize reports completion by calling back with itself.
 */
using System;

public interface IAsyncService
{
    void Initialize(Action<IAsyncService> onInitialized);
}
