/*
 * Reports the end of a pause. Entities that lose the pause component in the game-state context are
 * collected, and every listener of every removed-listener entity is called with them. No value is
 * passed, because the component no longer exists by the time listeners run.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GamePausedRemovedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IGamePausedRemovedListener> _listenerBuffer;

    public GamePausedRemovedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.GamePausedRemovedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IGamePausedRemovedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.GamePaused.Removed());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Inverted check: if the pause was added back before Execute, the entity is skipped and no
        // removal is reported.
        return !entity.hasGamePaused;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.gamePausedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnGamePausedRemoved(e);
                }
            }
        }
    }
}
