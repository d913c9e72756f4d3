/*
 * Turns a piece score boost input action into work, only after a round has started and the boost
 * is unlocked. While the boost is blocked, no-ads users get a skip request and other users get
 * nothing. Otherwise a boost command is created for the command system.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostPieceScoreInputActionSystem : AbstractInputActionSystem
{
    public BoostPieceScoreInputActionSystem(Contexts contexts) : base(contexts)
    {
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    protected override bool validate(List<InputActionEntity> entities)
    {
        return _contexts.gameState.isRoundStarted && _contexts.gameState.isPieceScoreBoostUnlocked;
    }

    protected override void createCommands(List<InputActionEntity> entities)
    {
        if (_contexts.gameState.isBlockPieceScoreBoost)
        {
            // Other users' taps during the cooldown are dropped without feedback.
            if (userDataService.noAds)
            {
                _contexts.gameState.isRequestSkipBoostPieceScore = true;
            }
        }
        else
        {
            _contexts.command.CreateBoostPieceScore();
        }
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
    {
        return context.CreateCollector(InputActionMatcher.BoostPieceScore);
    }

    protected override bool Filter(InputActionEntity entity)
    {
        return entity.isBoostPieceScore;
    }
}
