/*
 * Mirrors the unique pops achievement between game state and user data. Initialize loads the
 * stored amount and target, and each later add or replace saves both.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SyncPopsAchievementSystem : ReactiveSystem<GameStateEntity>, IInitializeSystem {
    readonly Contexts _contexts;

    public SyncPopsAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PopsAchievement);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasPopsAchievement;
    }

    public void Initialize() {
        // A stored target of -1 makes StartPopsAchievementSystem build a fresh goal. This Set is
        // also collected, so the values are written back once.
        _contexts.gameState.SetPopsAchievement(userDataService.popsAchievementAmount, userDataService.popsAchievementTargetAmount);
    }

    protected override void Execute(List<GameStateEntity> entities) {
        // Unique component, so the collected list holds its single entity.
        var achievement = entities.SingleEntity().popsAchievement;
        userDataService.popsAchievementAmount = achievement.amount;
        userDataService.popsAchievementTargetAmount = achievement.targetAmount;
    }
}
