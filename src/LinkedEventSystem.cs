/*
 * Calls the listeners stored on an entity itself when that entity gains the Linked flag, and no
 * other entity's listeners are told.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LinkedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ILinkedListener> _listenerBuffer;

    public LinkedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ILinkedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Linked.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Both checks matter. The flag may have been cleared after collection, and an entity
        // without its own LinkedListener component has nobody to notify.
        return entity.isLinked && entity.hasLinkedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.linkedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLinked(e);
            }
        }
    }
}
