/*
 * Mirrors the unique piece score achievement target between game state and user data. Initialize
 * loads the stored target, and each later add or replace saves it.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SyncPieceScoreAchievementSystem : ReactiveSystem<GameStateEntity>, IInitializeSystem {
    readonly Contexts _contexts;

    public SyncPieceScoreAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.PieceScoreAchievement);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasPieceScoreAchievement;
    }

    public void Initialize() {
        // A loaded target of -1 makes StartPieceScoreAchievementSystem compute a new one. This Set
        // is also collected, so it is written back once.
        _contexts.gameState.SetPieceScoreAchievement(userDataService.pieceScoreAchievementTargetPieceScore);
    }

    protected override void Execute(List<GameStateEntity> entities) {
        // Unique component, so the collected list holds its single entity.
        var achievement = entities.SingleEntity().pieceScoreAchievement;
        userDataService.pieceScoreAchievementTargetPieceScore = achievement.targetPieceScore;
    }
}
