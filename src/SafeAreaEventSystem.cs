/// <summary>
/// Pushes SafeArea values from the gameState context to all SafeArea subscribers. The collector
/// picks up entities that gain the component, and Filter keeps those that still have it. Execute
/// then hands the same six fields to every listener on every listener-group entity: top, bottom,
/// left, right, bannerSize and bannerPosition.
/// </summary>
public sealed class SafeAreaEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ISafeAreaListener> _listenerBuffer;

    public SafeAreaEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.SafeAreaListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ISafeAreaListener>();
    }

    protected sealed override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.SafeArea));
    }

    protected sealed override bool Filter(GameStateEntity entity) {
        return entity.hasSafeArea;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The component is fetched once per entity, so every listener in this pass sees
            // identical values.
            var component = e.safeArea;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listener list is copied so that a callback may unsubscribe without breaking
                // the loop.
                _listenerBuffer.AddRange(listenerEntity.safeAreaListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnSafeArea(e, component.top, component.bottom, component.left, component.right, component.bannerSize, component.bannerPosition);
                }
            }
        }
    }
}
