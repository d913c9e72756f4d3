/// <summary>
/// Tells an entity's own rotation listeners when that entity gets a Rotation component, passing the
/// rotation value. Filter admits only entities that still hold both Rotation and RotationListener
/// when the batch runs, so entities without subscribers are skipped.
/// </summary>
public sealed class RotationEventSystem : Entitas.ReactiveSystem<GameEntity> {

    readonly System.Collections.Generic.List<IRotationListener> _listenerBuffer;

    public RotationEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new System.Collections.Generic.List<IRotationListener>();
    }

    protected sealed override Entitas.ICollector<GameEntity> GetTrigger(Entitas.IContext<GameEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameMatcher.Rotation));
    }

    protected sealed override bool Filter(GameEntity entity) {
        return entity.hasRotation && entity.hasRotationListener;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.rotation;
            _listenerBuffer.Clear();
            // Iterating a copy lets a listener add or remove itself during OnRotation without
            // disturbing this loop.
            _listenerBuffer.AddRange(e.rotationListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRotation(e, component.value);
            }
        }
    }
}
