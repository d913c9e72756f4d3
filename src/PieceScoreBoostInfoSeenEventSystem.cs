/*
 * Tells every PieceScoreBoostInfoSeen listener in the gameState context when an entity gains that
 * flag. The event carries only the entity, and listeners read anything else they need from it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PieceScoreBoostInfoSeenEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IPieceScoreBoostInfoSeenListener> _listenerBuffer;

    public PieceScoreBoostInfoSeenEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostInfoSeenListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IPieceScoreBoostInfoSeenListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PieceScoreBoostInfoSeen.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // An entity whose flag was cleared again between collection and execution is skipped.
        return entity.isPieceScoreBoostInfoSeen;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // GetEntities refills the shared buffer before the loop. Listener entities added or
            // destroyed by a callback are therefore seen only for the next changed entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.pieceScoreBoostInfoSeenListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPieceScoreBoostInfoSeen(e);
                }
            }
        }
    }
}
