/*
 * Sends a gameState entity's PurchasedBoosts value to every listener entity in the gameState
 * context when that component is added. When the listener group is empty, the collected entities
 * are consumed and nothing is called.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PurchasedBoostsEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IPurchasedBoostsListener> _listenerBuffer;

    public PurchasedBoostsEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.PurchasedBoostsListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IPurchasedBoostsListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PurchasedBoosts.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        // The check is repeated because the component may have been removed between collection and
        // execution.
        return entity.hasPurchasedBoosts;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var purchasedBoosts = e.purchasedBoosts;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copied list keeps the loop stable if a listener subscribes or unsubscribes
                // while being called.
                _listenerBuffer.AddRange(listenerEntity.purchasedBoostsListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPurchasedBoosts(e, purchasedBoosts.value);
                }
            }
        }
    }
}
