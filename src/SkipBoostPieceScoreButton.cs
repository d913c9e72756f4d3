/// <summary>
/// Skip button for the piece score boost. It appears on a skip request. On use it clears the block
/// and resends the boost input action.
/// </summary>
public class SkipBoostPieceScoreButton : AbstractSkipBoostButton, IRequestSkipBoostPieceScoreListener
{
    public override void Init()
    {
        base.Init();

        var entity = _contexts.gameState.CreateEntity();
        entity.AddRequestSkipBoostPieceScoreListener(this);
    }

    public void OnRequestSkipBoostPieceScore(GameStateEntity entity)
    {
        show();
    }

    protected override void skipBoost()
    {
        // Cleared first so the input system creates a command instead of a skip request.
        _contexts.gameState.isBlockPieceScoreBoost = false;

        _contexts.inputAction.CreateBoostPieceScore();
    }
}
