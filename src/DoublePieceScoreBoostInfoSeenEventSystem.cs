/*
 * Notifies every listener entity in the game-state context when some entity gets the info-seen
 * flag. The flag carries no data, so listeners receive only the flagged entity. The group of
 * listener entities is fetched once in the constructor and refilled into a reused buffer on every
 * pass, so no lists are allocated per event.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DoublePieceScoreBoostInfoSeenEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IDoublePieceScoreBoostInfoSeenListener> _listenerBuffer;

    public DoublePieceScoreBoostInfoSeenEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.DoublePieceScoreBoostInfoSeenListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IDoublePieceScoreBoostInfoSeenListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.DoublePieceScoreBoostInfoSeen.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Rechecks the flag because it may have been cleared between collection and Execute, and
        // such entities are skipped.
        return entity.isDoublePieceScoreBoostInfoSeen;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.doublePieceScoreBoostInfoSeenListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnDoublePieceScoreBoostInfoSeen(e);
                }
            }
        }
    }
}
