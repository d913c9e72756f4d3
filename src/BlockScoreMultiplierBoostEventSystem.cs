/// <summary>
/// Reports the BlockScoreMultiplierBoost flag being set on gameState entities to listeners in the
/// BlockScoreMultiplierBoostListener group. The trigger fires on addition, and Filter confirms the
/// flag is still present. Execute then calls OnBlockScoreMultiplierBoost with the entity for each
/// listener of each listener entity.
/// </summary>
public sealed class BlockScoreMultiplierBoostEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IBlockScoreMultiplierBoostListener> _listenerBuffer;

    public BlockScoreMultiplierBoostEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.BlockScoreMultiplierBoostListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IBlockScoreMultiplierBoostListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.BlockScoreMultiplierBoost));
    }

    protected override bool Filter(GameStateEntity entity) {
        // This re-check matters when the flag is set and cleared within one cycle, because such
        // entities are filtered out.
        return entity.isBlockScoreMultiplierBoost;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Iterating a copy means a listener that changes the original list during its
                // callback doesn't break this loop.
                _listenerBuffer.AddRange(listenerEntity.blockScoreMultiplierBoostListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBlockScoreMultiplierBoost(e);
                }
            }
        }
    }
}
