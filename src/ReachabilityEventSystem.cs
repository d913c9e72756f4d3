/*
 * Sends an app entity's Reachability value to every ReachabilityListener entity in the app context
 * when that component is added. Unlike the game and gameState systems beside it, this system uses
 * the app context for both the trigger and the listener group.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ReachabilityEventSystem : ReactiveSystem<AppEntity> {

    readonly IGroup<AppEntity> _listeners;
    readonly List<AppEntity> _entityBuffer;
    readonly List<IReachabilityListener> _listenerBuffer;

    public ReachabilityEventSystem(Contexts contexts) : base(contexts.app) {
        _listeners = contexts.app.GetGroup(AppMatcher.ReachabilityListener);
        _entityBuffer = new List<AppEntity>();
        _listenerBuffer = new List<IReachabilityListener>();
    }

    protected override ICollector<AppEntity> GetTrigger(IContext<AppEntity> context) {
        return context.CreateCollector(AppMatcher.Reachability.Added());
    }

    protected override bool Filter(AppEntity entity) {
        return entity.hasReachability;
    }

    protected override void Execute(List<AppEntity> entities) {
        foreach (var e in entities) {
            // The component is fetched once per changed entity, and all listeners for that entity
            // receive value from it.
            var reachability = e.reachability;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.reachabilityListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnReachability(e, reachability.value);
                }
            }
        }
    }
}
