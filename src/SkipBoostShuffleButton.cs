/*
 * Appears when a skip is requested. Skipping clears the block and presses shuffle again, now
 * producing a real command.
 */
using Entitas;

public class SkipBoostShuffleButton : AbstractSkipBoostButton, IRequestSkipBoostShuffleListener
{
    public override void Init()
    {
        base.Init();

        _contexts.gameState.CreateEntity().AddRequestSkipBoostShuffleListener(this);
    }

    public void OnRequestSkipBoostShuffle(GameStateEntity entity)
    {
        show();
    }

    protected override void skipBoost()
    {
        // The block must be cleared first, because the input system creates a command only while
        // the boost isn't blocked.
        _contexts.gameState.isBlockShuffleBoost = false;
        _contexts.inputAction.CreateBoostShuffle();
    }
}
