using System.Collections.Generic;
using Entitas;

/// <summary>
/// Counts the boosts activated since the booster goal started and reports progress.
/// </summary>
public sealed class BoosterAchievementSystem : ReactiveSystem<GameStateEntity>
{
    readonly Contexts _contexts;

    public BoosterAchievementSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.AnyOf(GameStateMatcher.ActivatedBoosts, GameStateMatcher.BoosterAchievement));
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return _contexts.gameState.achievementsType.value == "booster";
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        var achievement = _contexts.gameState.boosterAchievement;
        var amount = _contexts.gameState.activatedBoosts.value - achievement.startAmount;
        // Replaced only on a change, because the replace triggers this system again.
        if (amount != achievement.amount)
        {
            _contexts.gameState.ReplaceBoosterAchievement(achievement.startAmount, amount, achievement.targetAmount);
        }

        var progress = (float)amount / (float)achievement.targetAmount;
        _contexts.gameState.ReplaceAchievementProgress(progress);
    }
}
