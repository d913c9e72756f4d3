/*
 * Loads the booster achievement from user data at startup, then writes its start and target back
 * whenever the component is added or replaced.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SyncBoosterAchievementSystem : ReactiveSystem<GameStateEntity>, IInitializeSystem
{
    static UserDataService userDataService { get => AppServices.userDataService; }

    readonly Contexts _contexts;

    public SyncBoosterAchievementSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.BoosterAchievement);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasBoosterAchievement;
    }

    public void Initialize()
    {
        // Set, rather than Replace, expects no BoosterAchievement to exist yet. The current amount
        // is taken from activatedBoosts instead of a stored booster amount.
        _contexts.gameState.SetBoosterAchievement(
            userDataService.boosterAchievementStartAmount,
            userDataService.activatedBoosts,
            userDataService.boosterAchievementTargetAmount
        );
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        // Only start and target are saved, and the amount is rebuilt from activatedBoosts on the
        // next Initialize. SingleEntity relies on the component being unique.
        var boosterAchievement = entities.SingleEntity().boosterAchievement;
        userDataService.boosterAchievementStartAmount = boosterAchievement.startAmount;
        userDataService.boosterAchievementTargetAmount = boosterAchievement.targetAmount;
    }
}
