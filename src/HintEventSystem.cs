/*
 * Notifies the listeners attached to a game entity when it gains the hint flag. Any entity that
 * lacks either the flag or a hint listener component by Execute time is skipped.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HintEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IHintListener> _listenerBuffer;

    public HintEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IHintListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Hint.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isHint && entity.hasHintListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The buffer takes a snapshot of this entity's listeners and is refilled for each
            // entity.
            _listenerBuffer.AddRange(e.hintListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHint(e);
            }
        }
    }
}
