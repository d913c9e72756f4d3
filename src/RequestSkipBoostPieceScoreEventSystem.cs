/*
 * Passes on the addition of the RequestSkipBoostPieceScore flag on a gameState entity to all
 * matching listener entities in the gameState context. Each of their listeners is called with the
 * flagged entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RequestSkipBoostPieceScoreEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IRequestSkipBoostPieceScoreListener> _listenerBuffer;

    public RequestSkipBoostPieceScoreEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RequestSkipBoostPieceScoreListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IRequestSkipBoostPieceScoreListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.RequestSkipBoostPieceScore.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // An entity whose flag was cleared between collection and execution is dropped here.
        return entity.isRequestSkipBoostPieceScore;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listener list is copied so that a callback which changes it cannot break the
                // enumeration.
                _listenerBuffer.AddRange(listenerEntity.requestSkipBoostPieceScoreListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRequestSkipBoostPieceScore(e);
                }
            }
        }
    }
}
