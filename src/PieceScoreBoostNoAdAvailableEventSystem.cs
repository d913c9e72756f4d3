/*
 * Notifies every PieceScoreBoostNoAdAvailable listener in the gameState context when an entity
 * gains that flag, passing only the entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PieceScoreBoostNoAdAvailableEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    /// <summary>
    /// These buffers are kept and reused, so dispatch does not create a new list for each event.
    /// </summary>
    readonly List<IPieceScoreBoostNoAdAvailableListener> _listenerBuffer;

    public PieceScoreBoostNoAdAvailableEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostNoAdAvailableListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IPieceScoreBoostNoAdAvailableListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PieceScoreBoostNoAdAvailable.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isPieceScoreBoostNoAdAvailable;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The nesting multiplies calls, because each flagged entity reaches every listener
            // entity. Two flagged entities and two listener entities with one listener each yield
            // four OnPieceScoreBoostNoAdAvailable calls.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.pieceScoreBoostNoAdAvailableListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPieceScoreBoostNoAdAvailable(e);
                }
            }
        }
    }
}
