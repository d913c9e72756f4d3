/// <summary>
/// Skip panel for the score multiplier. Init listens on a new entity so each skip request shows it,
/// and skipping clears the block and issues a new boost input.
/// </summary>
public class SkipBoostScoreMultiplierButton : AbstractSkipBoostButton, IRequestSkipBoostScoreMultiplierListener {
    public override void Init() {
        base.Init();

        var entity = _contexts.gameState.CreateEntity();
        entity.AddRequestSkipBoostScoreMultiplierListener(this);
    }

    public void OnRequestSkipBoostScoreMultiplier(GameStateEntity entity) {
        show();
    }

    protected override void skipBoost() {
        _contexts.gameState.isBlockScoreMultiplierBoost = false;
        _contexts.inputAction.CreateBoostScoreMultiplier();
    }
}
