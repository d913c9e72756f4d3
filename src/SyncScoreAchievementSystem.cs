/*
 * Mirrors the unique score achievement between game state and user data. Initialize loads the
 * stored start and target scores, and each later add or replace saves both.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SyncScoreAchievementSystem : ReactiveSystem<GameStateEntity>, IInitializeSystem {
    readonly Contexts _contexts;

    public SyncScoreAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.ScoreAchievement);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasScoreAchievement;
    }

    public void Initialize() {
        // A stored target of -1 makes StartScoreAchievementSystem compute a new goal. This Set is
        // also collected by the trigger, so the values are written back once.
        _contexts.gameState.SetScoreAchievement(
            userDataService.scoreAchievementStartScore, 
            userDataService.scoreAchievementTargetScore
        );
    }

    protected override void Execute(List<GameStateEntity> entities) {
        // Unique component, so the collected list holds its single entity.
        var achievement = entities.SingleEntity().scoreAchievement;
        userDataService.scoreAchievementStartScore = achievement.startScore;
        userDataService.scoreAchievementTargetScore = achievement.targetScore;
    }
}
