/*
 * Unlocks the double piece score boost once the total XP event count reaches the configured
 * threshold. The check runs each time that unique count is added or replaced. Nothing here clears
 * the flag.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockDoublePieceScoreBoostSystem : ReactiveSystem<GameStateEntity>
{
    readonly Contexts _contexts;

    static ConfigService configService { get { return AppServices.configService; } }

    public UnlockDoublePieceScoreBoostSystem(Contexts contexts) : base(contexts.gameState)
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
        // Example: with a threshold of 10, a count of 9 stays locked and 10 unlocks. The flag
        // check avoids raising it again.
        if (entities.SingleEntity().totalXpEvents.value >= configService.gameConfig.unlockDoublePieceScoreBoostAt &&
            !_contexts.gameState.isDoublePieceScoreBoostUnlocked)
        {
            _contexts.gameState.isDoublePieceScoreBoostUnlocked = true;
        }
    }
}
