/*
 * Raises OnTutorialCompleteTracked on listener objects when a game-state entity gains the
 * TutorialCompleteTracked flag. Listeners live in lists on entities of the
 * TutorialCompleteTrackedListener group. For each collected entity that still has the flag,
 * Execute walks every listener entity and calls each listener with just the flagged entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TutorialCompleteTrackedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<ITutorialCompleteTrackedListener> _listenerBuffer;

    public TutorialCompleteTrackedEventSystem(Contexts contexts) : base (contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.TutorialCompleteTrackedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<ITutorialCompleteTrackedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.TutorialCompleteTracked.Added());
    }

    /// <summary>
    /// Collected entities can lose the flag before Execute; those are dropped here.
    /// </summary>
    protected override bool Filter(GameStateEntity entity) {
        return entity.isTutorialCompleteTracked;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The group is copied into the reused buffer, so listener entities created during
            // callbacks wait for the next entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Working on a copy keeps the loop valid if a callback edits this listener list.
                _listenerBuffer.AddRange(listenerEntity.tutorialCompleteTrackedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnTutorialCompleteTracked(e);
                }
            }
        }
    }
}
