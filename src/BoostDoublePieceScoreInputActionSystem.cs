/*
 * Turns a double piece score boost input action into work, but only after a round has started and
 * the boost is unlocked. While the boost is blocked, no-ads users get a skip request and other
 * users get nothing. When it is not blocked, a boost command is created for the command system.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostDoublePieceScoreInputActionSystem : AbstractInputActionSystem
{
    public BoostDoublePieceScoreInputActionSystem(Contexts contexts) : base(contexts)
    {
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    protected override bool validate(List<InputActionEntity> entities)
    {
        return _contexts.gameState.isRoundStarted && _contexts.gameState.isDoublePieceScoreBoostUnlocked;
    }

    protected override void createCommands(List<InputActionEntity> entities)
    {
        if (_contexts.gameState.isBlockDoublePieceScoreBoost)
        {
            // Other users' taps during the cooldown are dropped without feedback.
            if (userDataService.noAds)
            {
                _contexts.gameState.isRequestSkipBoostDoublePieceScore = true;
            }
        }
        else
        {
            _contexts.command.CreateBoostDoublePieceScore();
        }
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
    {
        return context.CreateCollector(InputActionMatcher.BoostDoublePieceScore);
    }

    protected override bool Filter(InputActionEntity entity)
    {
        return entity.isBoostDoublePieceScore;
    }
}
