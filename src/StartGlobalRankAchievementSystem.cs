/*
 * When the achievements type becomes "globalRank", sets a new rank goal or republishes the
 * existing one. A new goal is made when the restart flag is set or the target is -1f. It starts at
 * the current rank and adds a configured interval, which depends on whether the rank is below 0.5.
 */
using System;
using System.Collections.Generic;
using Entitas;

public sealed class StartGlobalRankAchievementSystem : ReactiveSystem<GameStateEntity>
{
    static ConfigService configService { get => AppServices.configService; }

    readonly Contexts _contexts;

    public StartGlobalRankAchievementSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.AchievementsType);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasAchievementsType && entity.achievementsType.value == "globalRank";
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        var globalRankAchievement = _contexts.gameState.globalRankAchievement;
        float currentRank = _contexts.gameState.globalRank.value;
        if (_contexts.gameState.isRestartAchievement || globalRankAchievement.targetRank == -1f)
        {
            // round so that when presenting to user there are no rounding errors
            var targetRank = currentRank + (
                currentRank < 0.5f
                ? configService.gameConfig.globalRankAchievementIntervalUnder50
                : configService.gameConfig.globalRankAchievementIntervalAbove50);
            // The int cast truncates toward zero at two decimals. For example, rank 0.437 plus
            // interval 0.05 gives 0.487, then 48.7 becomes 48 and the target becomes 0.48.
            targetRank = ((int)(targetRank * 100)) / 100f;

            // Targets above 0.99 are held at 0.99, so rank 0.97 with interval 0.05 aims at 0.99.
            _contexts.gameState.ReplaceGlobalRankAchievement(
                currentRank,
                Math.Min(0.99f, targetRank)
            );
        }
        else
        {
            _contexts.gameState.ReplaceGlobalRankAchievement(
                globalRankAchievement.startRank,
                globalRankAchievement.targetRank);
        }
    }
}
