/*
 * Calls an entity's own removal listeners after it loses the Linked flag. This happens only if the
 * flag is still absent and the entity carries a LinkedRemovedListener component when the system
 * runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LinkedRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ILinkedRemovedListener> _listenerBuffer;

    public LinkedRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ILinkedRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Linked.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.isLinked && entity.hasLinkedRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The copy lets a listener edit the entity's listener list during OnLinkedRemoved
            // without affecting this loop.
            _listenerBuffer.AddRange(e.linkedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLinkedRemoved(e);
            }
        }
    }
}
