/// <summary>
/// Tells listeners when the AsyncLoading flag is cleared from an app entity. The collector triggers
/// on removal, and Filter keeps only entities still lacking the flag. OnAsyncLoadingRemoved
/// receives the entity alone.
/// </summary>
public sealed class AsyncLoadingRemovedEventSystem : Entitas.ReactiveSystem<AppEntity> {
    readonly Entitas.IGroup<AppEntity> _listeners;
    readonly System.Collections.Generic.List<AppEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAsyncLoadingRemovedListener> _listenerBuffer;

    public AsyncLoadingRemovedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AsyncLoadingRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<AppEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAsyncLoadingRemovedListener>();
    }

    protected override Entitas.ICollector<AppEntity> GetTrigger(Entitas.IContext<AppEntity> context) {
        // Removed records entities when the flag is taken off, which is the opposite of
        // AsyncLoadingEventSystem.
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(AppMatcher.AsyncLoading));
    }

    protected override bool Filter(AppEntity entity) {
        // If the flag was set again before execution, the entity is skipped, so listeners never
        // hear of a removal that was undone.
        return !entity.isAsyncLoading;
    }

    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying lets removal listeners unsubscribe during their own callback.
                _listenerBuffer.AddRange(listenerEntity.asyncLoadingRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAsyncLoadingRemoved(e);
                }
            }
        }
    }
}
