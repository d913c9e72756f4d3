/*
 * Notifies every LinkHead listener in the game context whenever an entity gains the LinkHead flag.
 * Entitas collects the flagged entities, Filter drops any that lost the flag before the system
 * ran, and Execute calls OnLinkHead once per listener for each collected entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LinkHeadEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<ILinkHeadListener> _listenerBuffer;

    public LinkHeadEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.LinkHeadListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<ILinkHeadListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.LinkHead.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isLinkHead;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The listener group is copied into the reused buffer again for each changed entity.
            // With two flagged entities and three listener entities, six listener lists are
            // walked.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.linkHeadListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnLinkHead(e);
                }
            }
        }
    }
}
