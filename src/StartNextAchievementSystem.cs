/*
 * Moves to the next achievement once progress reaches 1. On completion it marks the achievement
 * completed, increments the stored completion counter for that kind, picks the next kind and sets
 * the restart flag. The restart flag makes the Start systems that react to the kind change compute
 * a fresh target instead of keeping the stored one. The flag entity is destroyed at cleanup, so
 * the flag holds for one step only.
 */
using System.Collections.Generic;
using Entitas;

public sealed class StartNextAchievementSystem : ReactiveSystem<GameStateEntity> {
    readonly Contexts _contexts;

    public StartNextAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.AchievementProgress);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasAchievementProgress;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        // Progress is unique, so the collected list holds its single entity.
        var progress = entities.SingleEntity().achievementProgress.value;
        // Values above 1, such as pops overshooting the target, also complete.
        if (progress >= 1) {
            _contexts.gameState.isAchievementCompleted = true;
            activateNextAchievement();
        }
    }

    /// <summary>
    /// The cycle runs pops, then connect, then pieceScore. Next comes booster if the piece score
    /// boost is unlocked, otherwise score. Score leads to globalRank, or straight back to pops at a
    /// high rank. GlobalRank leads to theme the first time, then back to pops.
    /// </summary>
    void activateNextAchievement() {
        var achievementsType = _contexts.gameState.achievementsType.value;
        // Kinds not listed, including "none", change nothing here, though the completed flag was
        // already set.
        switch (achievementsType) {
            case "pops":
                userDataService.popsAchievementCompleted++;
                _contexts.gameState.ReplaceAchievementsType("connect");
                // Setting the flag after the kind replacement is enough: the reacting Start
                // systems read it only when they execute, and it is set by then.
                _contexts.gameState.isRestartAchievement = true;
                break;
            case "connect":
                userDataService.connectAchievementCompleted++;
                _contexts.gameState.ReplaceAchievementsType("pieceScore");
                _contexts.gameState.isRestartAchievement = true;
                break;
            case "pieceScore":
                userDataService.pieceScoreAchievementCompleted++;
                if (_contexts.gameState.isPieceScoreBoostUnlocked) {
                    _contexts.gameState.ReplaceAchievementsType("booster");
                }
                else {
                    _contexts.gameState.ReplaceAchievementsType("score");
                }
                _contexts.gameState.isRestartAchievement = true;
                break;
            case "booster":
                userDataService.boosterAchievementCompleted++;
                _contexts.gameState.ReplaceAchievementsType("score");
                _contexts.gameState.isRestartAchievement = true;
                break;
            case "score":
                userDataService.scoreAchievementCompleted++;
                // A global rank of at least 0.98 skips the globalRank achievement and returns to
                // pops.
                if (_contexts.gameState.globalRank.value >= 0.98f) {
                    _contexts.gameState.ReplaceAchievementsType("pops");
                }
                else {
                    _contexts.gameState.ReplaceAchievementsType("globalRank");
                }
                _contexts.gameState.isRestartAchievement = true;
                break;
            case "globalRank":
                userDataService.globalRankAchievementCompleted++;
                // The theme achievement is offered only until it has been completed once.
                if (userDataService.themeAchievementCompleted == 0) {
                    _contexts.gameState.ReplaceAchievementsType("theme");
                }
                else {
                    _contexts.gameState.ReplaceAchievementsType("pops");
                }
                _contexts.gameState.isRestartAchievement = true;
                break;
            case "theme":
                userDataService.themeAchievementCompleted++;
                _contexts.gameState.ReplaceAchievementsType("pops");
                _contexts.gameState.isRestartAchievement = true;
                break;
        }
    }
}
