/// <summary>
/// Informs gameState listeners when the CurrentLinkScore component is removed from an entity. The
/// trigger uses Removed, and Filter keeps only entities that still lack the component.
/// OnCurrentLinkScoreRemoved then receives the entity without a value.
/// </summary>
public sealed class CurrentLinkScoreRemovedEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ICurrentLinkScoreRemovedListener> _listenerBuffer;

    public CurrentLinkScoreRemovedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.CurrentLinkScoreRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ICurrentLinkScoreRemovedListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        // The collector records entities at the moment the component is removed.
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(GameStateMatcher.CurrentLinkScore));
    }

    protected override bool Filter(GameStateEntity entity) {
        // If the component was added back before execution, the entity is skipped, so no removal
        // is reported for it.
        return !entity.hasCurrentLinkScore;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // For each removed entity, the shared buffer is refilled with the current listener
            // entities.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are called from a snapshot, so their callbacks can change the original
                // list safely.
                _listenerBuffer.AddRange(listenerEntity.currentLinkScoreRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnCurrentLinkScoreRemoved(e);
                }
            }
        }
    }
}
