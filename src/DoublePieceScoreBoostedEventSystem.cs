/*
 * Broadcasts the boosted flag in the game context rather than the game-state context. Entities
 * that gain the flag are collected, rechecked, and passed to every listener held by every entity
 * in the game context's listener group. The buffers live as fields, so repeated events reuse them.
 */
using System.Collections.Generic;
using Entitas;

public sealed class DoublePieceScoreBoostedEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IDoublePieceScoreBoostedListener> _listenerBuffer;

    public DoublePieceScoreBoostedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.DoublePieceScoreBoostedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IDoublePieceScoreBoostedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.DoublePieceScoreBoosted.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // An entity whose flag was removed before this system ran is not reported.
        return entity.isDoublePieceScoreBoosted;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.doublePieceScoreBoostedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnDoublePieceScoreBoosted(e);
                }
            }
        }
    }
}
