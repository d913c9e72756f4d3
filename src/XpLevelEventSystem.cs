/*
 * Pushes the XpLevel value of game-state entities to registered listeners. Entities gaining
 * XpLevel are collected, Filter drops any that no longer have it, and Execute passes each entity
 * and its level value to every listener stored on entities of the XpLevelListener group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class XpLevelEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IXpLevelListener> _listenerBuffer;

    public XpLevelEventSystem(Contexts contexts) : base (contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.XpLevelListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IXpLevelListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.XpLevel.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasXpLevel;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity so every listener receives the same component instance.
            var component = e.xpLevel;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copy taken so callbacks may alter this listener list without breaking iteration.
                _listenerBuffer.AddRange(listenerEntity.xpLevelListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnXpLevel(e, component.value);
                }
            }
        }
    }
}
