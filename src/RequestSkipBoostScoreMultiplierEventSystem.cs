/*
 * Notifies every RequestSkipBoostScoreMultiplier listener entity in the gameState context when a
 * gameState entity gains that flag. The flagged entity is passed to each registered listener.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RequestSkipBoostScoreMultiplierEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    /// <summary>
    /// This scratch list is refilled from each listener entity's component before that entity's
    /// listeners are called.
    /// </summary>
    readonly List<IRequestSkipBoostScoreMultiplierListener> _listenerBuffer;

    public RequestSkipBoostScoreMultiplierEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.RequestSkipBoostScoreMultiplierListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IRequestSkipBoostScoreMultiplierListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.RequestSkipBoostScoreMultiplier.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isRequestSkipBoostScoreMultiplier;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // With three flagged entities in one batch, every listener is called three times, once
            // per entity, in the order of the batch list.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.requestSkipBoostScoreMultiplierListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRequestSkipBoostScoreMultiplier(e);
                }
            }
        }
    }
}
