/*
 * Reports that the PieceScoreBoostUnlocked flag was added on a gameState entity to every listener
 * entity in the gameState context. Each of those entities may hold several listeners.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PieceScoreBoostUnlockedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IPieceScoreBoostUnlockedListener> _listenerBuffer;

    public PieceScoreBoostUnlockedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostUnlockedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IPieceScoreBoostUnlockedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        // Only additions trigger, so clearing the flag produces no event from this system.
        return context.CreateCollector(GameStateMatcher.PieceScoreBoostUnlocked.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isPieceScoreBoostUnlocked;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are invoked from a copy of the listener entity's list, so one that
                // unsubscribes inside its callback does not break the enumeration.
                _listenerBuffer.AddRange(listenerEntity.pieceScoreBoostUnlockedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPieceScoreBoostUnlocked(e);
                }
            }
        }
    }
}
