/// <summary>
/// Fires OnBlockPieceScoreBoost on registered gameState listeners when the BlockPieceScoreBoost
/// flag is added to an entity. The flag carries no data, so only the entity is passed. Each
/// collected entity is paired with every listener entity in the BlockPieceScoreBoostListener group.
/// </summary>
public sealed class BlockPieceScoreBoostEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IBlockPieceScoreBoostListener> _listenerBuffer;

    public BlockPieceScoreBoostEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.BlockPieceScoreBoostListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IBlockPieceScoreBoostListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.BlockPieceScoreBoost));
    }

    protected override bool Filter(GameStateEntity entity) {
        // Entities whose flag was removed again before this system ran are dropped here.
        return entity.isBlockPieceScoreBoost;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The buffer is reused, so no new list is allocated per changed entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The snapshot keeps iteration safe from listeners that add or remove themselves.
                _listenerBuffer.AddRange(listenerEntity.blockPieceScoreBoostListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBlockPieceScoreBoost(e);
                }
            }
        }
    }
}
