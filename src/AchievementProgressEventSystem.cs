/// <summary>
/// Forwards each change to an entity's AchievementProgress component in the gameState context to
/// every listener held by any entity in that context. The reactive base class collects entities
/// when the component is added. Filter then screens the batch, and Execute calls
/// OnAchievementProgress with the entity and the component's value. For example, two changed
/// entities and three listener entities with one listener each produce six calls.
/// </summary>
public sealed class AchievementProgressEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAchievementProgressListener> _listenerBuffer;

    public AchievementProgressEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.AchievementProgressListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAchievementProgressListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.AchievementProgress));
    }

    protected override bool Filter(GameStateEntity entity) {
        // The component may be removed between collection and execution, so the check is repeated
        // here.
        return entity.hasAchievementProgress;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.achievementProgress;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying into the buffer means that a callback which adds or removes listeners
                // doesn't alter the collection being looped.
                _listenerBuffer.AddRange(listenerEntity.achievementProgressListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAchievementProgress(e, component.value);
                }
            }
        }
    }
}
