/// <summary>
/// Skip button for the double piece score boost. It appears on a skip request. On use it clears the
/// block and sends a fresh boost input action through the normal input path.
/// </summary>
public class SkipBoostDoublePieceScoreButton : AbstractSkipBoostButton, IRequestSkipBoostDoublePieceScoreListener
{
    public override void Init()
    {
        base.Init();

        var entity = _contexts.gameState.CreateEntity();
        entity.AddRequestSkipBoostDoublePieceScoreListener(this);
    }

    public void OnRequestSkipBoostDoublePieceScore(GameStateEntity entity)
    {
        show();
    }

    protected override void skipBoost()
    {
        // Cleared first so the input system sees the boost as unblocked and creates a command.
        _contexts.gameState.isBlockDoublePieceScoreBoost = false;

        _contexts.inputAction.CreateBoostDoublePieceScore();
    }
}
