/*
 * Announces to all game-state listener entities that an entity got the unlocked flag. Notification
 * is global: listeners are found through a group of listener entities, not on the flagged entity
 * itself. Each flagged entity is reported to each of them in order.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DoublePieceScoreBoostUnlockedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IDoublePieceScoreBoostUnlockedListener> _listenerBuffer;

    public DoublePieceScoreBoostUnlockedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.DoublePieceScoreBoostUnlockedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IDoublePieceScoreBoostUnlockedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.DoublePieceScoreBoostUnlocked.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isDoublePieceScoreBoostUnlocked;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // GetEntities refills the shared buffer with the group's current members, so listener
            // entities created or destroyed before this point are accounted for.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.doublePieceScoreBoostUnlockedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnDoublePieceScoreBoostUnlocked(e);
                }
            }
        }
    }
}
