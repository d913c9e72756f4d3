/// <summary>
/// Sends an entity's new scale value to the listeners stored on that same entity. Entities must
/// still have both Scale and ScaleListener when the batch runs, otherwise Filter skips them.
/// </summary>
public sealed class ScaleEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly System.Collections.Generic.List<IScaleListener> _listenerBuffer;

    public ScaleEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IScaleListener>();
    }

    protected sealed override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.Scale));
    }

    protected sealed override bool Filter(GameEntity entity) {
        return entity.hasScale && entity.hasScaleListener;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.scale;
            _listenerBuffer.Clear();
            // The listeners are copied before the calls, so OnScale can change the entity's
            // listener list safely.
            _listenerBuffer.AddRange(e.scaleListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnScale(e, component.value);
            }
        }
    }
}
