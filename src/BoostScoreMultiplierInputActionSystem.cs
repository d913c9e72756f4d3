/*
 * Turns score multiplier button input into game actions, only during a started round with the
 * boost unlocked. An unblocked press creates a boost command. A blocked press with no ads requests
 * the skip panel; without no ads it does nothing.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostScoreMultiplierInputActionSystem : AbstractInputActionSystem {

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public BoostScoreMultiplierInputActionSystem(Contexts contexts) : base(contexts) { }

    protected override bool validate(List<InputActionEntity> entities) {
        return _contexts.gameState.isRoundStarted && _contexts.gameState.isScoreMultiplierBoostUnlocked;
    }

    protected override void createCommands(List<InputActionEntity> entities) {
        if(_contexts.gameState.isBlockScoreMultiplierBoost) {
            if(userDataService.noAds) {
                // The skip button's listener shows the skip panel when this flag is set.
                _contexts.gameState.isRequestSkipBoostScoreMultiplier = true;
            }
        } else {
            _contexts.command.CreateBoostScoreMultiplier();
        }
    }
    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context) {
        return context.CreateCollector(InputActionMatcher.BoostScoreMultiplier);
    }

    protected override bool Filter(InputActionEntity entity) {
        return entity.isBoostScoreMultiplier;
    }
}
