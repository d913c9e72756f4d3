/// <summary>
/// Sends ScoreMultiplier values in the gameState context to every subscriber. Entities that gain
/// the component are collected, and Filter drops any that lost it before the batch runs. Every
/// listener of every ScoreMultiplierListener group entity then receives the entity and its
/// multiplier value.
/// </summary>
public sealed class ScoreMultiplierEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IScoreMultiplierListener> _listenerBuffer;

    public ScoreMultiplierEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ScoreMultiplierListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IScoreMultiplierListener>();
    }

    protected sealed override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.ScoreMultiplier));
    }

    protected sealed override bool Filter(GameStateEntity entity) {
        return entity.hasScoreMultiplier;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The component is fetched once per entity before looping over listener entities.
            var component = e.scoreMultiplier;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A copy is iterated, so a listener may add or remove itself during its callback.
                _listenerBuffer.AddRange(listenerEntity.scoreMultiplierListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnScoreMultiplier(e, component.value);
                }
            }
        }
    }
}
