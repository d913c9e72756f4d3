/// <summary>
/// Notifies gameState listeners when the BlockShuffleBoost flag is added to an entity. Because the
/// flag holds no value, OnBlockShuffleBoost receives just the entity. Listener entities are fetched
/// from the BlockShuffleBoostListener group into a reused buffer for each changed entity.
/// </summary>
public sealed class BlockShuffleBoostEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IBlockShuffleBoostListener> _listenerBuffer;

    public BlockShuffleBoostEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.BlockShuffleBoostListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IBlockShuffleBoostListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.BlockShuffleBoost));
    }

    protected override bool Filter(GameStateEntity entity) {
        // Entities that lost the flag after collection are excluded.
        return entity.isBlockShuffleBoost;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The copied list lets callbacks alter the registered listeners without affecting
                // the current pass.
                _listenerBuffer.AddRange(listenerEntity.blockShuffleBoostListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBlockShuffleBoost(e);
                }
            }
        }
    }
}
