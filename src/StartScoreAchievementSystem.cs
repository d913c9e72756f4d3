/*
 * When the kind becomes "score", either starts a fresh score goal from the current score or
 * re-applies the stored one. A fresh goal is created on restart, or when the target is -1. The
 * else branch re-replaces the component so ScoreAchievementSystem recomputes progress.
 */
using System.Collections.Generic;
using System.Numerics;
using Entitas;

public sealed class StartScoreAchievementSystem : ReactiveSystem<GameStateEntity> {
    readonly Contexts _contexts;

    public StartScoreAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static ConfigService configService { get { return AppServices.configService; } }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.AchievementsType);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasAchievementsType && entity.achievementsType.value == "score";
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var scoreAchievement = _contexts.gameState.scoreAchievement;
        var score = _contexts.gameState.score.value;
        if (_contexts.gameState.isRestartAchievement || scoreAchievement.targetScore == -1) {
            // The double interval is scaled by 1000 and rounded, so the math stays in BigInteger
            // with three decimals. For example, score 2000 and interval 1.25 give 2000 * 1250 /
            // 1000 = 2500.
            var targetScore = BigInteger.Multiply(score, new BigInteger(System.Math.Round(configService.gameConfig.scoreAchievementInterval * 1000d))) / 1000;
            // Records the current score as the start, so progress measures only the score gained
            // from here.
            _contexts.gameState.ReplaceScoreAchievement(
                score,
                targetScore
            );
        }
        else {
            _contexts.gameState.ReplaceScoreAchievement(
                scoreAchievement.startScore,
                scoreAchievement.targetScore
            );
        }
    }
}
