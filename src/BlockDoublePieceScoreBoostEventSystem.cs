/// <summary>
/// Signals the setting of the BlockDoublePieceScoreBoost flag on gameState entities to every
/// listener held in the BlockDoublePieceScoreBoostListener group. The flag has no value, so
/// listeners receive only the entity. Collection happens on addition, and Filter re-checks the flag
/// before Execute fans out the calls.
/// </summary>
public sealed class BlockDoublePieceScoreBoostEventSystem : Entitas.ReactiveSystem<GameStateEntity> {
    readonly Entitas.IGroup<GameStateEntity> _listeners;
    readonly System.Collections.Generic.List<GameStateEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IBlockDoublePieceScoreBoostListener> _listenerBuffer;

    public BlockDoublePieceScoreBoostEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.BlockDoublePieceScoreBoostListener);
        _entityBuffer = new System.Collections.Generic.List<GameStateEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IBlockDoublePieceScoreBoostListener>();
    }

    protected override Entitas.ICollector<GameStateEntity> GetTrigger(Entitas.IContext<GameStateEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(context, Entitas.TriggerOnEventMatcherExtension.Added(GameStateMatcher.BlockDoublePieceScoreBoost));
    }

    protected override bool Filter(GameStateEntity entity) {
        // This excludes entities whose flag was cleared between collection and execution.
        return entity.isBlockDoublePieceScoreBoost;
    }

    protected override void Execute(System.Collections.Generic.List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // For each changed entity, the shared buffer is refilled with the current listener
            // entities.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Callbacks run over a copy, so registration changes inside them don't disturb
                // this loop.
                _listenerBuffer.AddRange(listenerEntity.blockDoublePieceScoreBoostListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBlockDoublePieceScoreBoost(e);
                }
            }
        }
    }
}
