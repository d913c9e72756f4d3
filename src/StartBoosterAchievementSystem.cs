/*
 * When the achievements type becomes "booster", either starts a new booster achievement or
 * republishes the current one. A new one is built when the restart flag is set or the target is
 * still the -1 placeholder. Its start is the current activated-boost count, its amount resets to
 * 0, and its target grows with past completions up to a configured cap.
 */
using System;
using System.Numerics;
using System.Collections.Generic;
using Entitas;

public sealed class StartBoosterAchievementSystem : ReactiveSystem<GameStateEntity>
{
    static ConfigService configService { get => AppServices.configService; }
    static UserDataService userDataService { get => AppServices.userDataService; }

    readonly Contexts _contexts;

    public StartBoosterAchievementSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.AchievementsType);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasAchievementsType && entity.achievementsType.value == "booster";
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        var boosterAchievement = _contexts.gameState.boosterAchievement;
        if (_contexts.gameState.isRestartAchievement || boosterAchievement.targetAmount == -1)
        {
            // For example, base 5, two completions and increase 3 give 11. With a cap of 10 the
            // target becomes 10.
            var nextAmount = configService.gameConfig.boosterAchievementAmount
                + userDataService.boosterAchievementCompleted * configService.gameConfig.boosterAchievementNextAmountIncrease;

            _contexts.gameState.ReplaceBoosterAchievement(
                _contexts.gameState.activatedBoosts.value,
                0,
                Math.Min(configService.gameConfig.boosterAchievementNextMaxAmount, nextAmount)
            );
        }
        else
        {
            // Replacing with unchanged values still raises a replace, so systems collecting
            // BoosterAchievement, such as the sync system, run again.
            _contexts.gameState.ReplaceBoosterAchievement(
                boosterAchievement.startAmount,
                boosterAchievement.amount,
                boosterAchievement.targetAmount);
        }
    }
}
