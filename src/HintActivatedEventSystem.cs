/*
 * Calls the hint-activated listeners stored on the game-state entity that just got the
 * hint-activated flag. Processing is per entity: there is no listener group, and entities without
 * their own listener component are ignored.
 */
using System.Collections.Generic;
using Entitas;

public sealed class HintActivatedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly List<IHintActivatedListener> _listenerBuffer;

    public HintActivatedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listenerBuffer = new List<IHintActivatedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.HintActivated.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.isHintActivated && entity.hasHintActivatedListener;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.hintActivatedListener.value);
            foreach (var listener in _listenerBuffer) {
                // Only the entity is passed, since the flag carries no data.
                listener.OnHintActivated(e);
            }
        }
    }
}
