/// <summary>
/// Forwards the ResumeGameCountdown flag in the gameState context to its subscribers. The collector
/// gathers entities that gain the flag, and Filter drops any that lost it before the batch runs.
/// Execute then calls OnResumeGameCountdown on every listener held by every entity in the listener
/// group, passing the flagged entity.
/// </summary>
public sealed class ResumeGameCountdownEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IResumeGameCountdownListener> _listenerBuffer;

    public ResumeGameCountdownEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.ResumeGameCountdownListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IResumeGameCountdownListener>();
    }

    protected sealed override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.ResumeGameCountdown));
    }

    protected sealed override bool Filter(GameStateEntity entity) {
        return entity.isResumeGameCountdown;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Each flagged entity visits every listener entity, so 2 flagged and 3 listener
            // entities give 6 visits; the group is re-read into the shared buffer for each flagged
            // entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Listeners are copied into the scratch list first, so a callback that
                // unsubscribes does not alter the list being looped over.
                _listenerBuffer.AddRange(listenerEntity.resumeGameCountdownListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnResumeGameCountdown(e);
                }
            }
        }
    }
}
