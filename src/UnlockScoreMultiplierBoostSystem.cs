/*
 * Unlocks the score multiplier boost when total XP reaches the configured threshold. The system
 * reacts to changes of the XP component, compares its value, and sets the unlocked flag only if it
 * is not already set.
 */
using System.Collections.Generic;
using Entitas;

public sealed class UnlockScoreMultiplierBoostSystem : ReactiveSystem<GameStateEntity> {

    static ConfigService configService { get { return AppServices.configService; } }

    readonly Contexts _contexts;

    public UnlockScoreMultiplierBoostSystem(Contexts contexts) : base(contexts.gameState) {
        _contexts = contexts;
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.TotalXpEvents);
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasTotalXpEvents;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        // Example: with a threshold of 500, a value of 499 leaves the boost locked, and 500
        // unlocks it.
        if(entities.SingleEntity().totalXpEvents.value >= configService.gameConfig.unlockScoreMultiplierBoostAt &&
           !_contexts.gameState.isScoreMultiplierBoostUnlocked) {
            _contexts.gameState.isScoreMultiplierBoostUnlocked = true;
        }
    }
}
