/// <summary>
/// Reports the clearing of the AchievementsUnlocked flag on gameState entities to listeners in the
/// AchievementsUnlockedRemovedListener group. It mirrors the added-flag system but triggers on
/// removal. The listeners receive only the entity, since no component is left to read.
/// </summary>
public sealed class AchievementsUnlockedRemovedEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAchievementsUnlockedRemovedListener> _listenerBuffer;

    public AchievementsUnlockedRemovedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.AchievementsUnlockedRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAchievementsUnlockedRemovedListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        // Removed makes the collector record entities at the moment the flag is taken off, not
        // when it is set.
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Removed(GameStateMatcher.AchievementsUnlocked));
    }

    protected override bool Filter(GameStateEntity entity) {
        // The check is negated so that an entity whose flag was set again before execution is not
        // reported as removed.
        return !entity.isAchievementsUnlocked;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Iterating a copy protects this loop from listeners that change the registration
                // list.
                _listenerBuffer.AddRange(listenerEntity.achievementsUnlockedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAchievementsUnlockedRemoved(e);
                }
            }
        }
    }
}
