/// <summary>
/// Forwards each newly added CurrentLinkScore value on gameState entities to every listener in the
/// CurrentLinkScoreListener group. Collection happens when the component is added. Filter
/// re-confirms it is present, and Execute calls OnCurrentLinkScore with the entity and the value.
/// </summary>
public sealed class CurrentLinkScoreEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ICurrentLinkScoreListener> _listenerBuffer;

    public CurrentLinkScoreEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.CurrentLinkScoreListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ICurrentLinkScoreListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.CurrentLinkScore));
    }

    protected override bool Filter(GameStateEntity entity) {
        // Entities whose score component was removed before execution are left out.
        return entity.hasCurrentLinkScore;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The value is taken once per changed entity, so all listeners for that entity see the
            // same component.
            var component = e.currentLinkScore;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A copy is iterated, so a listener changing the registration list doesn't alter
                // this pass.
                _listenerBuffer.AddRange(listenerEntity.currentLinkScoreListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnCurrentLinkScore(e, component.value);
                }
            }
        }
    }
}
