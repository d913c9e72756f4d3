/*
 * Sends a gameState entity's MatchProxy value to every listener entity in the gameState context
 * whenever that component is added. Each changed entity is paired with every listener entity. Each
 * listener on that entity receives both the changed entity and the component's value.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MatchProxyEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IMatchProxyListener> _listenerBuffer;

    public MatchProxyEventSystem(Contexts contexts) : base(contexts.gameState) {
        // The group tracks the context, so listener entities created later are picked up on the
        // next execution.
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.MatchProxyListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IMatchProxyListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.MatchProxy.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasMatchProxy;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The component is fetched once per changed entity rather than once per listener.
            var matchProxy = e.matchProxy;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.matchProxyListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnMatchProxy(e, matchProxy.value);
                }
            }
        }
    }
}
