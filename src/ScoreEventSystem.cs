/// <summary>
/// Reports Score values in the gameState context to every subscriber. Entities that gain a Score
/// are collected, and Filter rechecks that they still have one. Each listener on each ScoreListener
/// group entity then receives the entity and its score value.
/// </summary>
public sealed class ScoreEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IScoreListener> _listenerBuffer;

    public ScoreEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ScoreListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IScoreListener>();
    }

    protected sealed override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.Score));
    }

    protected sealed override bool Filter(GameStateEntity entity) {
        return entity.hasScore;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Read once per scored entity; with 3 listener entities the same value reaches all of
            // them.
            var component = e.score;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // A copy is iterated so that listeners may unsubscribe during OnScore.
                _listenerBuffer.AddRange(listenerEntity.scoreListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnScore(e, component.value);
                }
            }
        }
    }
}
