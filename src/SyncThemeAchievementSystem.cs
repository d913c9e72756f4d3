/*
 * Mirrors the unique theme achievement between game state and user data. Initialize loads the
 * stored count and target, and each later add or replace saves both.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SyncThemeAchievementSystem : ReactiveSystem<GameStateEntity>, IInitializeSystem {
    readonly Contexts _contexts;

    public SyncThemeAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.ThemeAchievement);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasThemeAchievement;
    }

    public void Initialize() {
        // The stored themeAchievementChanges field holds the target. A value of -1 makes
        // StartThemeAchievementSystem build a fresh goal.
        _contexts.gameState.SetThemeAchievement(userDataService.themeAchievementValue, userDataService.themeAchievementChanges);
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var achievement = entities.SingleEntity().themeAchievement;
        userDataService.themeAchievementValue = achievement.value;
        // The target is saved under themeAchievementChanges, matching the load above.
        userDataService.themeAchievementChanges = achievement.targetValue;
    }
}
