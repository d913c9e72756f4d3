/*
 * Broadcasts a pause in the game-state context to every pause listener entity. The trigger
 * collects entities that gain the pause component. Execute passes each one, with the component's
 * silent field rather than a value field, to each listener of each listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class GamePausedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IGamePausedListener> _listenerBuffer;

    public GamePausedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.GamePausedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IGamePausedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.GamePaused.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasGamePaused;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.gamePaused;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.gamePausedListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Each listener receives the silent field of the component captured before the
                    // loops, along with the paused entity.
                    listener.OnGamePaused(e, component.silent);
                }
            }
        }
    }
}
