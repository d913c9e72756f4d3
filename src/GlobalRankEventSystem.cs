/*
 * Publishes the global rank of the game-state context to every rank listener entity. An entity
 * gaining the rank component is collected and rechecked in Filter. Its rank value is then passed
 * with the entity to every listener of every listener entity, so one rank update with two listener
 * entities holding two listeners each gives four calls.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GlobalRankEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IGlobalRankListener> _listenerBuffer;

    public GlobalRankEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.GlobalRankListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IGlobalRankListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.GlobalRank.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasGlobalRank;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Captured once, so all listeners get the value from the same component.
            var component = e.globalRank;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.globalRankListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnGlobalRank(e, component.value);
                }
            }
        }
    }
}
