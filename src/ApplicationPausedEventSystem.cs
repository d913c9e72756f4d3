/// <summary>
/// Broadcasts the addition of an ApplicationPaused component in the app context to listeners held
/// by app entities in the ApplicationPausedListener group. Each listener receives the entity and
/// the component's value. Filter drops entities that lost the component before execution.
/// </summary>
public sealed class ApplicationPausedEventSystem : Entitas.ReactiveSystem<AppEntity> {
    readonly Entitas.IGroup<AppEntity> _listeners;
    readonly System.Collections.Generic.List<AppEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IApplicationPausedListener> _listenerBuffer;

    public ApplicationPausedEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.ApplicationPausedListener);
        _entityBuffer = new System.Collections.Generic.List<AppEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IApplicationPausedListener>();
    }

    protected override Entitas.ICollector<AppEntity> GetTrigger(Entitas.IContext<AppEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(AppMatcher.ApplicationPaused));
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasApplicationPaused;
    }

    protected override void Execute(System.Collections.Generic.List<AppEntity> entities) {
        foreach (var e in entities) {
            var component = e.applicationPaused;
            // This loop runs once for each changed entity. With three listener entities and two
            // changed entities, the listener group is fetched twice and the callbacks run for each
            // pairing.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copy lets a listener unsubscribe itself inside OnApplicationPaused.
                _listenerBuffer.AddRange(listenerEntity.applicationPausedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnApplicationPaused(e, component.value);
                }
            }
        }
    }
}
