/// <summary>
/// Announces the ScoreMultiplierBoostNoAdAvailable flag in the gameState context to all its
/// subscribers. The collector picks up entities that gain the flag, and Filter rejects those whose
/// flag is gone by execution time. Every listener on every entity in the matching listener group
/// receives the flagged entity.
/// </summary>
public sealed class ScoreMultiplierBoostNoAdAvailableEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener> _listenerBuffer;

    public ScoreMultiplierBoostNoAdAvailableEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ScoreMultiplierBoostNoAdAvailableListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IScoreMultiplierBoostNoAdAvailableListener>();
    }

    protected sealed override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.ScoreMultiplierBoostNoAdAvailable));
    }

    protected sealed override bool Filter(GameStateEntity entity) {
        return entity.isScoreMultiplierBoostNoAdAvailable;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Each flagged entity is sent to every listener entity; the group contents are re-read
            // into the shared buffer for each one.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied first, so a listener that removes itself during the
                // callback does not break the loop.
                _listenerBuffer.AddRange(listenerEntity.scoreMultiplierBoostNoAdAvailableListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnScoreMultiplierBoostNoAdAvailable(e);
                }
            }
        }
    }
}
