/*
 * Counts theme changes toward the theme achievement and publishes value divided by target as
 * progress. ThemeChanged entities act as one-shot events. If any are present they add one to the
 * count, however many there are, and are then destroyed. It runs only while the active kind is
 * "theme".
 */
using System.Collections.Generic;
using Entitas;

public sealed class ThemeAchievementSystem : MultiReactiveSystem<GameStateEntity, Contexts> {
    readonly Contexts _contexts;
    readonly IGroup<GameStateEntity> _themeChanged;

    public ThemeAchievementSystem(Contexts contexts) : base(contexts) {
        _contexts = contexts;
        _themeChanged = contexts.gameState.GetGroup(GameStateMatcher.ThemeChanged);
    }

    protected override ICollector[] GetTrigger(Contexts contexts) {
        return new [] {
            contexts.gameState.CreateCollector(GameStateMatcher.ThemeChanged),
            contexts.gameState.CreateCollector(GameStateMatcher.ThemeAchievement)
        };
    }

    protected override bool Filter(GameStateEntity entity) {
        return _contexts.gameState.achievementsType.value == "theme";
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var themeAchievement = _contexts.gameState.themeAchievement;
        // Several ThemeChanged entities in one step still add just one.
        if (_themeChanged.count > 0) {
            _contexts.gameState.ReplaceThemeAchievement(
                themeAchievement.value + 1,
                themeAchievement.targetValue
            );
        }
        // Destroying them keeps the same change from being counted again. GetEntities returns a
        // copy, so destroying while looping is allowed.
        foreach (var entity in _themeChanged.GetEntities()) {
            entity.Destroy();
        }
        
        // Re-read after the replace so progress uses the new count.
        themeAchievement = _contexts.gameState.themeAchievement;
        
        // For example, value 1 with target 3 gives about 0.33. The replace above also re-triggers
        // this system through the ThemeAchievement collector.
        var progress = (float)themeAchievement.value / (float)themeAchievement.targetValue;
        _contexts.gameState.ReplaceAchievementProgress(progress);
    }
}
