/*
 * Notifies all RequestSkipBoostShuffle listener entities in the gameState context when a gameState
 * entity gains that flag. Each listener receives only the flagged entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RequestSkipBoostShuffleEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IRequestSkipBoostShuffleListener> _listenerBuffer;

    public RequestSkipBoostShuffleEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RequestSkipBoostShuffleListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IRequestSkipBoostShuffleListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.RequestSkipBoostShuffle.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // If the flag was cleared again between collection and execution, no call is made.
        return entity.isRequestSkipBoostShuffle;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The listeners are copied first, so one that removes itself during its callback
                // does not stop the rest from being called.
                _listenerBuffer.AddRange(listenerEntity.requestSkipBoostShuffleListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRequestSkipBoostShuffle(e);
                }
            }
        }
    }
}
