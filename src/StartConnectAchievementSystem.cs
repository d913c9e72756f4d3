/*
 * When the achievements type becomes "connect", either starts a fresh connect achievement or
 * republishes the current one. A fresh one is built when the restart flag is set or the target is
 * the -1 placeholder loaded from an empty save. It takes its minimum length from config, resets
 * the count to 0, and scales its target by past completions up to a cap.
 */
using System;
using System.Collections.Generic;
using Entitas;

public sealed class StartConnectAchievementSystem : ReactiveSystem<GameStateEntity>
{
    static ConfigService configService { get => AppServices.configService; }
    static UserDataService userDataService { get => AppServices.userDataService; }

    readonly Contexts _contexts;

    public StartConnectAchievementSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.AchievementsType);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasAchievementsType && entity.achievementsType.value == "connect";
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        var connectAchievement = _contexts.gameState.connectAchievement;
        if (_contexts.gameState.isRestartAchievement || connectAchievement.targetAmount == -1)
        {
            // For example, base 20, one completion and increase 5 give 25, which
            // connectAchievementMaxAmount can then lower.
            var nextTargetAmount = configService.gameConfig.connectAchievementTargetAmount
                + userDataService.connectAchievementCompleted * configService.gameConfig.connectAchievementNextAmountIncrease;

            _contexts.gameState.ReplaceConnectAchievement(
                configService.gameConfig.connectAchievementMinLength,
                0,
                Math.Min(configService.gameConfig.connectAchievementMaxAmount, nextTargetAmount)
            );
        }
        else
        {
            // Republishing unchanged values raises a replace, so SyncConnectAchievementSystem
            // stores them again and ConnectAchievementSystem recomputes progress.
            _contexts.gameState.ReplaceConnectAchievement(
                connectAchievement.minLength,
                connectAchievement.amount,
                connectAchievement.targetAmount);
        }
    }
}
