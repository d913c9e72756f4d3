/*
 * Notifies every LinkOriginRemoved listener in the game context after an entity loses the
 * LinkOrigin flag. The collector fires on removal. Filter keeps only entities that still lack the
 * flag when the system runs, so an entity whose flag was set again in the meantime produces no
 * call.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LinkOriginRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<ILinkOriginRemovedListener> _listenerBuffer;

    public LinkOriginRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.LinkOriginRemovedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<ILinkOriginRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.LinkOrigin.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.isLinkOrigin;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are called from a copy of the list, so a listener that changes this
                // list during its callback does not disturb the loop in progress.
                _listenerBuffer.AddRange(listenerEntity.linkOriginRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnLinkOriginRemoved(e);
                }
            }
        }
    }
}
