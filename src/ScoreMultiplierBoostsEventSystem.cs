/// <summary>
/// Distributes ScoreMultiplierBoosts values in the gameState context to all subscribers. The
/// collector gathers entities that gain the component, and Filter keeps only those that still have
/// it. Each listener on each entity in the matching listener group then receives the entity and the
/// component's value.
/// </summary>
public sealed class ScoreMultiplierBoostsEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IScoreMultiplierBoostsListener> _listenerBuffer;

    public ScoreMultiplierBoostsEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ScoreMultiplierBoostsListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IScoreMultiplierBoostsListener>();
    }

    protected sealed override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.ScoreMultiplierBoosts));
    }

    protected sealed override bool Filter(GameStateEntity entity) {
        return entity.hasScoreMultiplierBoosts;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per entity, so every listener called for that entity in
            // this pass gets the same value.
            var component = e.scoreMultiplierBoosts;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listeners are copied so that unsubscribing during OnScoreMultiplierBoosts
                // does not disturb iteration.
                _listenerBuffer.AddRange(listenerEntity.scoreMultiplierBoostsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnScoreMultiplierBoosts(e, component.value);
                }
            }
        }
    }
}
