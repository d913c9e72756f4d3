/*
 * Broadcasts the current tutorial step of the game-state context to every registered listener
 * entity. The collector fires when an entity gains the step component, and Execute then loops over
 * each collected entity. For each one it walks every entity in the listener group and a snapshot
 * of that entity's listeners, passing the step value to each.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CurrentTutorialStepEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<ICurrentTutorialStepListener> _listenerBuffer;

    public CurrentTutorialStepEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.CurrentTutorialStepListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<ICurrentTutorialStepListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.CurrentTutorialStep.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasCurrentTutorialStep;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.currentTutorialStep;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                // Listeners are copied into the reused buffer, so callbacks that add or remove
                // listeners do not change the collection being walked.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.currentTutorialStepListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnCurrentTutorialStep(e, component.value);
                }
            }
        }
    }
}
