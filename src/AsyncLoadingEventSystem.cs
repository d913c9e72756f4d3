/// <summary>
/// Notifies app-context listeners when the AsyncLoading flag is set on an entity. Since the flag
/// carries no data, OnAsyncLoading receives only the entity. Every entity in the
/// AsyncLoadingListener group is visited for each collected entity.
/// </summary>
public sealed class AsyncLoadingEventSystem : Entitas.ReactiveSystem<AppEntity> {
    readonly Entitas.IGroup<AppEntity> _listeners;
    readonly System.Collections.Generic.List<AppEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAsyncLoadingListener> _listenerBuffer;

    public AsyncLoadingEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.AsyncLoadingListener);
        _entityBuffer = new System.Collections.Generic.List<AppEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAsyncLoadingListener>();
    }

    protected override Entitas.ICollector<AppEntity> GetTrigger(Entitas.IContext<AppEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AppMatcher.AsyncLoading));
    }

    protected override bool Filter(AppEntity entity) {
        // The flag may already be cleared by the time the system runs, and such entities are
        // skipped.
        return entity.isAsyncLoading;
    }

    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The buffered copy keeps the loop valid if a listener changes the registration
                // list.
                _listenerBuffer.AddRange(listenerEntity.asyncLoadingListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAsyncLoading(e);
                }
            }
        }
    }
}
