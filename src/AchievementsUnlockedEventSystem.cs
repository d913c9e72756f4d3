/// <summary>
/// Raises OnAchievementsUnlocked on every registered listener when the AchievementsUnlocked flag is
/// set on a gameState entity. Because the component is a flag with no data, listeners receive only
/// the entity. Execute walks the changed entities in the outer loop and the listener entities in
/// the inner loop.
/// </summary>
public sealed class AchievementsUnlockedEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAchievementsUnlockedListener> _listenerBuffer;

    public AchievementsUnlockedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.AchievementsUnlockedListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAchievementsUnlockedListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.AchievementsUnlocked));
    }

    protected override bool Filter(GameStateEntity entity) {
        // The flag can be cleared before the system runs, and such entities are dropped here.
        return entity.isAchievementsUnlocked;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A snapshot of the list keeps the loop stable if a listener unregisters during
                // its callback.
                _listenerBuffer.AddRange(listenerEntity.achievementsUnlockedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAchievementsUnlocked(e);
                }
            }
        }
    }
}
