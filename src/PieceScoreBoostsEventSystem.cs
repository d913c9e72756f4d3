/*
 * Sends a gameState entity's PieceScoreBoosts value to every listener entity in the gameState
 * context whenever that component is added. Filter confirms the component is still present, since
 * it may have been removed after collection.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PieceScoreBoostsEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IPieceScoreBoostsListener> _listenerBuffer;

    public PieceScoreBoostsEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostsListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IPieceScoreBoostsListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PieceScoreBoosts.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasPieceScoreBoosts;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The component is captured once per changed entity, and each listener then reads
            // value from that same component reference.
            var pieceScoreBoosts = e.pieceScoreBoosts;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.pieceScoreBoostsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPieceScoreBoosts(e, pieceScoreBoosts.value);
                }
            }
        }
    }
}
