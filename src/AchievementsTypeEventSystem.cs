/// <summary>
/// Notifies gameState listeners when an AchievementsType component is added to an entity. Collected
/// entities pass through Filter. Execute then visits every entity in the AchievementsTypeListener
/// group and calls OnAchievementsType with the changed entity and the component's value. The two
/// buffers are reused on each run instead of allocating new lists.
/// </summary>
public sealed class AchievementsTypeEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAchievementsTypeListener> _listenerBuffer;

    public AchievementsTypeEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.AchievementsTypeListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAchievementsTypeListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.AchievementsType));
    }

    protected override bool Filter(GameStateEntity entity) {
        // This skips entities whose component was removed again after the collector recorded them.
        return entity.hasAchievementsType;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.achievementsType;
            // GetEntities refills the shared buffer, so each changed entity reuses the same list.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.achievementsTypeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAchievementsType(e, component.value);
                }
            }
        }
    }
}
