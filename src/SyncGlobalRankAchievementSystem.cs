/*
 * Mirrors the unique global rank achievement between game state and user data. Initialize loads
 * the stored start and target ranks, and each later add or replace copies them back.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SyncGlobalRankAchievementSystem : ReactiveSystem<GameStateEntity>, IInitializeSystem {
    readonly Contexts _contexts;

    public SyncGlobalRankAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.GlobalRankAchievement);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasGlobalRankAchievement;
    }

    /// <summary>
    /// This Set is also collected by the reactive trigger, so the loaded values are written back
    /// once on the first execute.
    /// </summary>
    public void Initialize() {
        _contexts.gameState.SetGlobalRankAchievement(
            userDataService.globalRankAchievementStartRank,
            userDataService.globalRankAchievementTargetRank
        );
    }

    protected override void Execute(List<GameStateEntity> entities) {
        // The component is unique, so the collected list holds one entity.
        var achievement = entities.SingleEntity().globalRankAchievement;
        userDataService.globalRankAchievementStartRank = achievement.startRank;
        userDataService.globalRankAchievementTargetRank = achievement.targetRank;
    }
}
