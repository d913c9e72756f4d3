/*
 * When the kind becomes "theme", either starts a fresh theme goal or re-applies the stored one. A
 * fresh goal is created on restart, or when the target is -1. The else branch re-replaces the
 * component with its own values so ThemeAchievementSystem recomputes progress.
 */
using System.Collections.Generic;
using Entitas;

public sealed class StartThemeAchievementSystem : ReactiveSystem<GameStateEntity> {
    readonly Contexts _contexts;

    public StartThemeAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static ConfigService configService { get { return AppServices.configService; } }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.AchievementsType);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasAchievementsType && entity.achievementsType.value == "theme";
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var themeAchievement = _contexts.gameState.themeAchievement;
        if (_contexts.gameState.isRestartAchievement || themeAchievement.targetValue == -1) {
            // The target is the configured number of theme changes, and the count restarts at 0.
            var targetValue = configService.gameConfig.themeAchievementChanges;
            _contexts.gameState.ReplaceThemeAchievement(
                0,
                targetValue
            );
        }
        else {
            _contexts.gameState.ReplaceThemeAchievement(
                themeAchievement.value,
                themeAchievement.targetValue
            );
        }
    }
}
