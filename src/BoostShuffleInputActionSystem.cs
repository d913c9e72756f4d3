/*
 * Turns a shuffle button press into a shuffle command, but only while a round is running and the
 * boost is unlocked.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoostShuffleInputActionSystem : AbstractInputActionSystem
{
    public BoostShuffleInputActionSystem(Contexts contexts) : base(contexts) { }

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }

    protected override bool validate(List<InputActionEntity> entities)
    {
        return _contexts.gameState.isRoundStarted && _contexts.gameState.isShuffleBoostUnlocked;
    }

    protected override void createCommands(List<InputActionEntity> entities)
    {
        // While blocked, only users with no ads get a skip request, which shows the skip button;
        // for everyone else the press is ignored.
        if (_contexts.gameState.isBlockShuffleBoost)
        {
            if (userDataService.noAds)
            {
                _contexts.gameState.isRequestSkipBoostShuffle = true;
            }
        }
        else
        {
            _contexts.command.CreateBoostShuffle();
        }
    }

    protected override ICollector<InputActionEntity> GetTrigger(IContext<InputActionEntity> context)
    {
        return context.CreateCollector(InputActionMatcher.BoostShuffle);
    }

    protected override bool Filter(InputActionEntity entity)
    {
        return entity.isBoostShuffle;
    }
}
