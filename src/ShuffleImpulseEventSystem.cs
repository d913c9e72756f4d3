/// <summary>
/// Hands an entity's new ShuffleImpulse value to the listeners on that same entity. Filter requires
/// both ShuffleImpulse and ShuffleImpulseListener when the batch runs, so entities without
/// subscribers are skipped.
/// </summary>
public sealed class ShuffleImpulseEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly System.Collections.Generic.List<IShuffleImpulseListener> _listenerBuffer;

    public ShuffleImpulseEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IShuffleImpulseListener>();
    }

    protected sealed override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.ShuffleImpulse));
    }

    protected sealed override bool Filter(GameEntity entity) {
        return entity.hasShuffleImpulse && entity.hasShuffleImpulseListener;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.shuffleImpulse;
            _listenerBuffer.Clear();
            // Listeners are copied first, so OnShuffleImpulse may change the entity's listener
            // list without breaking this loop.
            _listenerBuffer.AddRange(e.shuffleImpulseListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShuffleImpulse(e, component.value);
            }
        }
    }
}
