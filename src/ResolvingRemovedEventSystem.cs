/*
 * Notifies every ResolvingRemovedListener entity in the gameState context after a gameState entity
 * loses the Resolving flag. The collector reacts only to removal, so an entity that never had the
 * flag produces no event.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ResolvingRemovedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IResolvingRemovedListener> _listenerBuffer;

    public ResolvingRemovedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ResolvingRemovedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IResolvingRemovedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Resolving.Removed());
    }

    protected override bool Filter(GameStateEntity entity) {
        // This is a negated check. If Resolving was set again before the system ran, the entity is
        // dropped and no listener is told.
        return !entity.isResolving;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Each listener entity's listeners are called in turn with the entity that lost the
            // flag, working from a copy of the list.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.resolvingRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnResolvingRemoved(e);
                }
            }
        }
    }
}
