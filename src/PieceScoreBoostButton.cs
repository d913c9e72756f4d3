/// <summary>
/// Button for the piece score boost. It unlocks if the unlocked flag is set at Awake, or later when
/// that flag is raised. It subscribes to the cooldown once the boost is blocked. It shows a
/// no-ads-available notice when that flag is raised. A tap creates a boost input action for the
/// input action system. The info shows until the info-seen flag is set.
/// </summary>
public class PieceScoreBoostButton : AbstractBoostButton, IPieceScoreBoostUnlockedListener,
    IBlockPieceScoreBoostListener, IPieceScoreBoostNoAdAvailableListener
{
    static ConfigService configService { get { return AppServices.configService; } }

    protected override void Awake()
    {
        base.Awake();

        _listener.AddPieceScoreBoostUnlockedListener(this);
        _listener.AddBlockPieceScoreBoostListener(this);
        _listener.AddPieceScoreBoostNoAdAvailableListener(this);

        // The unlocked event fires only when the flag is raised, so an already loaded state is
        // applied here.
        if (_contexts.gameState.isPieceScoreBoostUnlocked)
        {
            unlock();
        }
    }

    public void OnPieceScoreBoostUnlocked(GameStateEntity entity)
    {
        unlock();
    }

    public void OnBlockPieceScoreBoost(GameStateEntity entity)
    {
        entity.AddCooldownListener(this);
    }

    protected override int unlocksAt()
    {
        return configService.gameConfig.unlockPieceScoreBoostAt;
    }

    protected override void activateBoost()
    {
        _contexts.inputAction.CreateBoostPieceScore();
    }

    protected override bool filterCooldown(GameStateEntity entity)
    {
        return entity.isBlockPieceScoreBoost;
    }

    protected override bool shouldShowInfo()
    {
        return !_contexts.gameState.isPieceScoreBoostInfoSeen;
    }

    protected override void onInfoShown()
    {
        // Set before the base call; the sync system persists it.
        _contexts.gameState.isPieceScoreBoostInfoSeen = true;

        base.onInfoShown();
    }

    public void OnPieceScoreBoostNoAdAvailable(GameStateEntity entity)
    {
        showNoAdsAvailable();
    }
}
