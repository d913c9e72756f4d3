/// <summary>
/// Tells a gameState entity's own timer listeners about its timer value when a Timer component is
/// added. Only entities that still hold both Timer and TimerListener at execution pass Filter.
/// </summary>
public sealed class TimerEventSystem : Entitas.ReactiveSystem<GameStateEntity> {

    readonly System.Collections.Generic.List<ITimerListener> _listenerBuffer;

    public TimerEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listenerBuffer = new System.Collections.Generic.List<ITimerListener>();
    }

    protected sealed override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.Timer));
    }

    protected sealed override bool Filter(GameStateEntity entity) {
        return entity.hasTimer && entity.hasTimerListener;
    }

    protected sealed override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Read once, so every listener on this entity gets the same value.
            var component = e.timer;
            _listenerBuffer.Clear();
            // A copy is iterated so that a listener can unsubscribe inside OnTimer safely.
            _listenerBuffer.AddRange(e.timerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnTimer(e, component.value);
            }
        }
    }
}
