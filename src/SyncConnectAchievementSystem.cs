/*
 * Mirrors the unique ConnectAchievement component to user data. Initialize loads all three stored
 * fields, and every later add or replace writes them back.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SyncConnectAchievementSystem : ReactiveSystem<GameStateEntity>, IInitializeSystem
{
    static UserDataService userDataService { get => AppServices.userDataService; }

    readonly Contexts _contexts;

    public SyncConnectAchievementSystem(Contexts contexts) : base(contexts.gameState)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
    {
        return context.CreateCollector(GameStateMatcher.ConnectAchievement);
    }

    protected override bool Filter(GameStateEntity entity)
    {
        return entity.hasConnectAchievement;
    }

    public void Initialize()
    {
        // On first run each stored field is -1, so the component starts as the placeholder that
        // StartConnectAchievementSystem replaces. Set expects no ConnectAchievement to exist yet.
        _contexts.gameState.SetConnectAchievement(
            userDataService.connectAchievementminLength,
            userDataService.connectAchievementAmount,
            userDataService.connectAchievementTargetAmount
        );
    }

    protected override void Execute(List<GameStateEntity> entities)
    {
        // Unlike the booster sync, the count is saved too, so the next Initialize restores it.
        var connectAchievement = entities.SingleEntity().connectAchievement;
        userDataService.connectAchievementminLength = connectAchievement.minLength;
        userDataService.connectAchievementAmount = connectAchievement.amount;
        userDataService.connectAchievementTargetAmount = connectAchievement.targetAmount;
    }
}
