/*
 * Passes a game entity's health value to listeners attached to that same entity. Entities are
 * collected when they gain health and are handled only if they also carry their own health
 * listener component.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HealthEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IHealthListener> _listenerBuffer;

    public HealthEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IHealthListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Health.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasHealth && entity.hasHealthListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.health;
            // The reused buffer holds a snapshot of this entity's listeners for this call only.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.healthListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHealth(e, component.value);
            }
        }
    }
}
