/*
 * Notifies listener objects when a game-state entity is flagged TutorialComplete. The collector
 * gathers entities that gain the flag, Filter keeps only those still flagged, and Execute hands
 * each one to every listener on every entity in the TutorialCompleteListener group. The callback
 * receives only the entity, because the flag carries no value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TutorialCompleteEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<ITutorialCompleteListener> _listenerBuffer;

    public TutorialCompleteEventSystem(Contexts contexts) : base (contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.TutorialCompleteListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<ITutorialCompleteListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.TutorialComplete.Added());
    }

    /// <summary>
    /// Skips entities whose flag was cleared after collection but before this system ran.
    /// </summary>
    protected override bool Filter(GameStateEntity entity) {
        return entity.isTutorialComplete;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // With no listener entities in the group, nothing is called for this entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Snapshot of this entity's listener list, so listeners may register or unregister
                // inside their callback.
                _listenerBuffer.AddRange(listenerEntity.tutorialCompleteListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnTutorialComplete(e);
                }
            }
        }
    }
}
