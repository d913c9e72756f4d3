/*
 * Tells every listener entity in the game-state context that the no-ad-available flag was set on
 * an entity. The trigger collects flagged entities, and Filter drops any whose flag is gone by
 * Execute time. Execute passes each remaining entity to all listeners of all listener entities, so
 * two flagged entities and three listeners give six calls.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DoublePieceScoreBoostNoAdAvailableEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IDoublePieceScoreBoostNoAdAvailableListener> _listenerBuffer;

    public DoublePieceScoreBoostNoAdAvailableEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.DoublePieceScoreBoostNoAdAvailableListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IDoublePieceScoreBoostNoAdAvailableListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.DoublePieceScoreBoostNoAdAvailable.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isDoublePieceScoreBoostNoAdAvailable;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Snapshot the listeners so a callback that changes the listener collection cannot
                // disturb this loop.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.doublePieceScoreBoostNoAdAvailableListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnDoublePieceScoreBoostNoAdAvailable(e);
                }
            }
        }
    }
}
