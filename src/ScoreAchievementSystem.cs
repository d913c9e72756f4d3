/*
 * Turns the current score into progress toward the score achievement, measured from the score when
 * the achievement started. It runs on score or achievement changes, and only while the active kind
 * is "score".
 */
using System.Collections.Generic;
using Entitas;

public sealed class ScoreAchievementSystem : MultiReactiveSystem<GameStateEntity, Contexts> {
    readonly Contexts _contexts;

    public ScoreAchievementSystem(Contexts contexts) : base(contexts) {
        _contexts = contexts;
    }

    protected override ICollector[] GetTrigger(Contexts contexts) {
        return new [] {
            contexts.gameState.CreateCollector(GameStateMatcher.Score),
            contexts.gameState.CreateCollector(GameStateMatcher.ScoreAchievement)
        };
    }

    protected override bool Filter(GameStateEntity entity) {
        return _contexts.gameState.achievementsType.value == "score";
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var achievement = _contexts.gameState.scoreAchievement;
        
        // Both values are offset by startScore. For example, start 1000, target 1500 and score
        // 1250 give 250 / 500 = 0.5.
        var targetScore = achievement.targetScore - achievement.startScore;
        var score = _contexts.gameState.score.value - achievement.startScore;
        var progress = (float)score / (float)targetScore;
        _contexts.gameState.ReplaceAchievementProgress(progress);
    }
}
