/*
 * Passes on the addition of the RequestSkipBoostDoublePieceScore flag on a gameState entity to
 * every listener entity in the gameState context. No value travels with the call, so listeners get
 * the flagged entity and inspect it themselves.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RequestSkipBoostDoublePieceScoreEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IRequestSkipBoostDoublePieceScoreListener> _listenerBuffer;

    public RequestSkipBoostDoublePieceScoreEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RequestSkipBoostDoublePieceScoreListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IRequestSkipBoostDoublePieceScoreListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.RequestSkipBoostDoublePieceScore.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Entities whose flag was cleared again before the system ran are not reported.
        return entity.isRequestSkipBoostDoublePieceScore;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The group is copied into the shared buffer for each flagged entity. Listener
            // entities created or destroyed during a callback therefore do not change the loop in
            // progress.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.requestSkipBoostDoublePieceScoreListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRequestSkipBoostDoublePieceScore(e);
                }
            }
        }
    }
}
