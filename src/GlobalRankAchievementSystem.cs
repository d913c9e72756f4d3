/*
 * Recomputes global-rank achievement progress whenever the global rank or the achievement's start
 * and target change, while the achievements type is "globalRank".
 */
using System.Collections.Generic;
using Entitas;

public sealed class GlobalRankAchievementSystem : MultiReactiveSystem<GameStateEntity, Contexts>
{
    readonly Contexts _contexts;

    public GlobalRankAchievementSystem(Contexts contexts) : base(contexts)
    {
        _contexts = contexts;
    }

    protected override ICollector[] GetTrigger(Contexts contexts)
    {
        return new ICollector[] {
            contexts.gameState.CreateCollector(GameStateMatcher.GlobalRank),
            contexts.gameState.CreateCollector(GameStateMatcher.GlobalRankAchievement),
        };
    }

    protected override bool Filter(GameStateEntity entity)
    {
        // Reads shared game-state data, not the collected entity.
        return _contexts.gameState.achievementsType.value == "globalRank";
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        var globalRankAchievement = _contexts.gameState.globalRankAchievement;
        float diff = globalRankAchievement.targetRank - globalRankAchievement.startRank;
        float rankGain = _contexts.gameState.globalRank.value - globalRankAchievement.startRank;
        // Progress is the share of the start-to-target gap covered so far. Start 0.30, target 0.40
        // and rank 0.35 give 0.5, and a rank below the start gives a negative value.
        float progress = rankGain / diff;
        _contexts.gameState.ReplaceAchievementProgress(progress);
    }
}
