/// <summary>
/// Pushes the value of a newly added ActivatedBoosts component on a gameState entity to every
/// listener registered in the ActivatedBoostsListener group. Filter re-confirms that the component
/// is present. Execute then loops over the changed entities and, for each one, over all listener
/// entities, calling OnActivatedBoosts.
/// </summary>
public sealed class ActivatedBoostsEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IActivatedBoostsListener> _listenerBuffer;

    public ActivatedBoostsEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ActivatedBoostsListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IActivatedBoostsListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.ActivatedBoosts));
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasActivatedBoosts;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The component is read once per changed entity, and that value is shared by all the
            // listener calls for it.
            var component = e.activatedBoosts;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are invoked from a copy so callbacks can safely edit the original
                // list.
                _listenerBuffer.AddRange(listenerEntity.activatedBoostsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnActivatedBoosts(e, component.value);
                }
            }
        }
    }
}
