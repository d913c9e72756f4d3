/*
 * Forwards each TotalXpEvents value on game-state entities to registered listener objects. The
 * base reactive system collects entities that gain the component, Filter discards any that lost it
 * before execution, and Execute calls every listener held by every listener entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TotalXpEventsEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    /// <summary>
    /// Reused target for copying the listener group, so no new array is built each pass.
    /// </summary>
    readonly List<GameStateEntity> _entityBuffer;
    /// <summary>
    /// Copy of one entity's listeners, so callbacks that change that list don't disturb this loop.
    /// </summary>
    readonly List<ITotalXpEventsListener> _listenerBuffer;

    public TotalXpEventsEventSystem(Contexts contexts) : base (contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.TotalXpEventsListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<ITotalXpEventsListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.TotalXpEvents.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasTotalXpEvents;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.totalXpEvents;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.totalXpEventsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnTotalXpEvents(e, component.value);
                }
            }
        }
    }
}
