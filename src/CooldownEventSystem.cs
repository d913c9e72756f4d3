/// <summary>
/// Passes Cooldown changes to listeners stored on the same gameState entity, so no listener group
/// is needed. Entities are collected when Cooldown is added. Each listener receives the entity and
/// the component's value, startValue and autoDestroy fields.
/// </summary>
public sealed class CooldownEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly System.Collections.Generic.List<ICooldownListener> _listenerBuffer;

    public CooldownEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listenerBuffer = new System.Collections.Generic.List<ICooldownListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.Cooldown));
    }

    protected override bool Filter(GameStateEntity entity) {
        // Both components are required, because the listeners come from the changed entity itself
        // and an entity without CooldownListener has none to notify.
        return entity.hasCooldown && entity.hasCooldownListener;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.cooldown;
            _listenerBuffer.Clear();
            // Copying protects the loop from listeners that modify this entity's listener list.
            _listenerBuffer.AddRange(e.cooldownListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnCooldown(e, component.value, component.startValue, component.autoDestroy);
            }
        }
    }
}
