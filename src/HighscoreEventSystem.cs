/*
 * Broadcasts the highscore from the game-state context to all highscore listener entities. Each
 * entity that gains the highscore component is collected. In Execute its value is read once and
 * sent, with the entity, to every listener of every listener entity found in the group at that
 * moment.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HighscoreEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IHighscoreListener> _listenerBuffer;

    public HighscoreEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.HighscoreListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IHighscoreListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Highscore.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // Skips entities whose highscore was removed before Execute, so listeners never read a
        // missing component.
        return entity.hasHighscore;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.highscore;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.highscoreListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnHighscore(e, component.value);
                }
            }
        }
    }
}
