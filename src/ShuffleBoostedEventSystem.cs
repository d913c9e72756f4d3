/// <summary>
/// Broadcasts the ShuffleBoosted flag in the game context. Entities are collected when they gain
/// the flag, and Filter rechecks it. Every listener on every entity in the ShuffleBoostedListener
/// group is then called with the flagged entity.
/// </summary>
public sealed class ShuffleBoostedEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly Entitas.IGroup<GameEntity> _listeners;
    readonly System.Collections.Generic.List<GameEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShuffleBoostedListener> _listenerBuffer;

    public ShuffleBoostedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.ShuffleBoostedListener);
        _entityBuffer = new System.Collections.Generic.List<GameEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShuffleBoostedListener>();
    }

    protected sealed override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.ShuffleBoosted));
    }

    protected sealed override bool Filter(GameEntity entity) {
        return entity.isShuffleBoosted;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            // All listener entities are visited for each flagged entity, and the group is refilled
            // into the reused buffer each time.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copy means a listener that unsubscribes during OnShuffleBoosted does not
                // change the list this loop walks.
                _listenerBuffer.AddRange(listenerEntity.shuffleBoostedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnShuffleBoosted(e);
                }
            }
        }
    }
}
