/*
 * Unlocks the piece score boost once the total XP event count reaches the configured threshold.
 * The check runs whenever that unique count is added or replaced. Nothing here clears the flag.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockPieceScoreBoostSystem : ReactiveSystem<GameStateEntity>
{
    readonly Contexts _contexts;

    static ConfigService configService { get { return AppServices.configService; } }

    public UnlockPieceScoreBoostSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.TotalXpEvents);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasTotalXpEvents;
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        // Example: with a threshold of 5, a count of 4 stays locked and 5 unlocks. The flag check
        // avoids raising it again.
        if (entities.SingleEntity().totalXpEvents.value >= configService.gameConfig.unlockPieceScoreBoostAt &&
            !_contexts.gameState.isPieceScoreBoostUnlocked)
        {
            _contexts.gameState.isPieceScoreBoostUnlocked = true;
        }
    }
}
