/*
 * Sets the target piece score when the kind switches to "pieceScore". A new target is computed on
 * restart, or when the stored target is the -1 sentinel. Otherwise the stored target is kept and
 * nothing is replaced.
 */
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Entitas;

public sealed class StartPieceScoreAchievementSystem : ReactiveSystem<GameStateEntity> {
    readonly Contexts _contexts;
    readonly IGroup<GameEntity> _pieceScores;

    public StartPieceScoreAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
        _pieceScores = contexts.game.GetGroup(GameMatcher.PieceScore);
    }

    static ConfigService configService { get { return AppServices.configService; } }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.AchievementsType);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasAchievementsType && entity.achievementsType.value == "pieceScore";
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var pieceScoreAchievement = _contexts.gameState.pieceScoreAchievement;
        if (_contexts.gameState.isRestartAchievement || pieceScoreAchievement.targetPieceScore == -1) {
            // Needs at least one PieceScore entity, since LINQ Max on an empty sequence throws.
            var maxPieceScore = _pieceScores.AsEnumerable().Select(e => e.pieceScore.value).Max();
            // Doubles the current maximum once per configured skip. For example, a max of 64 with
            // 3 skips gives a target of 512.
            for (int i = 0; i < configService.gameConfig.pieceScoreSkipsToTargetPieceScore; i++) {
                maxPieceScore *= 2;
            }
            // The new target is also written back to user data by SyncPieceScoreAchievementSystem.
            _contexts.gameState.ReplacePieceScoreAchievement(
                maxPieceScore
            );
        }
    }
}
