/*
 * Passes a game entity's Position value to the listeners attached to that entity whenever the
 * component is added. Other entities' listeners are not involved.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PositionEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IPositionListener> _listenerBuffer;

    public PositionEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IPositionListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Position.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasPosition && entity.hasPositionListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The component is read once, and each listener on the entity gets its value in list
            // order.
            var position = e.position;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.positionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition(e, position.value);
            }
        }
    }
}
