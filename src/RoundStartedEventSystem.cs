/// <summary>
/// Broadcasts the RoundStarted flag in the gameState context. Entities that gain the flag are
/// collected, and they are rechecked in Filter in case the flag was removed before execution. Every
/// listener on every entity of the RoundStartedListener group is then called with the flagged
/// entity.
/// </summary>
public sealed class RoundStartedEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IRoundStartedListener> _listenerBuffer;

    public RoundStartedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RoundStartedListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IRoundStartedListener>();
    }

    protected sealed override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.RoundStarted));
    }

    protected sealed override bool Filter(GameStateEntity entity) {
        return entity.isRoundStarted;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The listener group is read again into the reused buffer for each flagged entity, so
            // listener entities added by an earlier callback in the same batch are included.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A copy is iterated so that unsubscribing inside OnRoundStarted is harmless.
                _listenerBuffer.AddRange(listenerEntity.roundStartedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRoundStarted(e);
                }
            }
        }
    }
}
