/*
 * Reports a forced position only to the listeners stored on the same entity that received it, not
 * to a global group. Only entities carrying both the position and their own listener component are
 * processed.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ForcePositionEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IForcePositionListener> _listenerBuffer;

    public ForcePositionEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IForcePositionListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ForcePosition.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Entities with no listener component of their own are dropped here, so no listener is
        // called for them.
        return entity.hasForcePosition && entity.hasForcePositionListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.forcePosition;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.forcePositionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnForcePosition(e, component.value);
            }
        }
    }
}
