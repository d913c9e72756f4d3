/*
 * Sets achievement progress to 1 or 0 depending on whether any piece has reached the target piece
 * score. It reacts to piece-score changes in the game context and to target changes in the
 * game-state context, but only while the active kind is "pieceScore".
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

public sealed class PieceScoreAchievementSystem : MultiReactiveSystem<Entity, Contexts> {
    readonly Contexts _contexts;
    readonly IGroup<GameEntity> _pieceScores;

    public PieceScoreAchievementSystem(Contexts contexts) : base(contexts) {
        _contexts = contexts;
        _pieceScores = contexts.game.GetGroup(GameMatcher.PieceScore);
    }

    protected override ICollector[] GetTrigger(Contexts contexts) {
        return new ICollector[] {
            contexts.game.CreateCollector(GameMatcher.PieceScore),
            contexts.gameState.CreateCollector(GameStateMatcher.PieceScoreAchievement)
        };
    }

    protected override bool Filter(Entity entity) {
        // The filter ignores the collected entity and checks global state, so either every
        // collected entity passes or none does; with none, Execute is skipped.
        return _contexts.gameState.achievementsType.value == "pieceScore";
    }

    protected override void Execute(List<Entity> entities) {
        var achievement = _contexts.gameState.pieceScoreAchievement;
        var targetPieceScore = achievement.targetPieceScore;

        // Progress is all or nothing: one piece at or above the target completes the achievement,
        // which StartNextAchievementSystem detects at progress >= 1.
        var progress = _pieceScores.AsEnumerable().Any(e => e.pieceScore.value >= targetPieceScore) ? 1 : 0;
        _contexts.gameState.ReplaceAchievementProgress(progress);
    }
}
