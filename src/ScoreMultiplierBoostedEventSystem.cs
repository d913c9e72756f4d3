/// <summary>
/// Broadcasts the ScoreMultiplierBoosted flag, this time in the game context rather than gameState.
/// Entities that gain the flag are collected and filtered again at execution. Every listener on
/// every ScoreMultiplierBoostedListener group entity is then called with the flagged entity.
/// </summary>
public sealed class ScoreMultiplierBoostedEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly Entitas.IGroup<GameEntity> _listeners;
    readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IScoreMultiplierBoostedListener> _listenerBuffer;

    public ScoreMultiplierBoostedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.ScoreMultiplierBoostedListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IScoreMultiplierBoostedListener>();
    }

    protected sealed override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.ScoreMultiplierBoosted));
    }

    protected sealed override bool Filter(GameEntity entity) {
        return entity.isScoreMultiplierBoosted;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            // All listener entities hear about each flagged entity in turn, and the group is
            // re-read into the reused buffer for each one.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listener copy keeps this loop intact if a callback unsubscribes.
                _listenerBuffer.AddRange(listenerEntity.scoreMultiplierBoostedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnScoreMultiplierBoosted(e);
                }
            }
        }
    }
}
