/*
 * Reports to an entity's own removed-listeners that it lost the hint flag. The collector gathers
 * flag removals. Filter keeps only entities still without the flag and with a removed-listener
 * component.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HintRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IHintRemovedListener> _listenerBuffer;

    public HintRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IHintRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Hint.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // If the flag was set again before Execute, the removal is not reported.
        return !entity.isHint && entity.hasHintRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.hintRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHintRemoved(e);
            }
        }
    }
}
