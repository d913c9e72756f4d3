/*
 * Unlocks achievements once the total of XP events reaches the first two level-up thresholds plus
 * five. Initialize sets only the unlocked flag from the stored total. The reactive path also
 * switches the kind from "none" to "pops", which starts the first pops goal, and resets progress.
 */
using System.Collections.Generic;
using Entitas;

public sealed class StartFirstAchievementSystem : ReactiveSystem<GameStateEntity>, IInitializeSystem {
    readonly Contexts _contexts;

    public StartFirstAchievementSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    static ConfigService configService { get { return AppServices.configService; } }
    
    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.TotalXpEvents);
    }

    protected override bool Filter(GameStateEntity entity) {
        // Only reacts while the kind is "none". After it switches the kind to "pops", this system
        // stops responding.
        return entity.hasTotalXpEvents && _contexts.gameState.achievementsType.value == "none";
    }

    public void Initialize() {
        // Requires levelUpXpEvents to have at least two entries. For example, thresholds 10 and 20
        // need 35 XP events.
        var unlock = _contexts.gameState.totalXpEvents.value >= configService.gameConfig.levelUpXpEvents[0] + configService.gameConfig.levelUpXpEvents[1] + 5;
        _contexts.gameState.isAchievementsUnlocked = unlock;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        var totalXp = _contexts.gameState.totalXpEvents.value;
        var unlock = totalXp >= configService.gameConfig.levelUpXpEvents[0] + configService.gameConfig.levelUpXpEvents[1] + 5;
        
        if (unlock) {
            // Replacing the kind triggers StartPopsAchievementSystem, which computes the first
            // pops target.
            _contexts.gameState.ReplaceAchievementsType("pops");
        }
        _contexts.gameState.isAchievementsUnlocked = unlock;
        // Progress is reset to 0 on every run, whether or not achievements unlocked.
        _contexts.gameState.ReplaceAchievementProgress(0);
    }
}
