/// <summary>
/// Button for the double piece score boost. It unlocks if the unlocked flag is already set at
/// Awake, or later when that flag is raised. When the boost gets blocked, it subscribes to the
/// cooldown. It shows a no-ads-available notice when that flag is raised. A tap creates a boost
/// input action, which the input action system checks and turns into a command. The info stays
/// pending until the info-seen flag is set.
/// </summary>
public class DoublePieceScoreBoostButton : AbstractBoostButton, IDoublePieceScoreBoostUnlockedListener,
    IBlockDoublePieceScoreBoostListener, IDoublePieceScoreBoostNoAdAvailableListener
{
    static ConfigService configService { get { return AppServices.configService; } }

    protected override void Awake()
    {
        base.Awake();

        _listener.AddDoublePieceScoreBoostUnlockedListener(this);
        _listener.AddBlockDoublePieceScoreBoostListener(this);
        _listener.AddDoublePieceScoreBoostNoAdAvailableListener(this);

        // The unlocked event fires only when the flag is raised, so a state loaded before Awake is
        // applied here directly.
        if (_contexts.gameState.isDoublePieceScoreBoostUnlocked)
        {
            unlock();
        }
    }

    public void OnDoublePieceScoreBoostUnlocked(GameStateEntity entity)
    {
        unlock();
    }

    public void OnBlockDoublePieceScoreBoost(GameStateEntity entity)
    {
        // The blocked entity is the one that receives the cooldown, so registering here lets the
        // button follow it.
        entity.AddCooldownListener(this);
    }

    protected override int unlocksAt()
    {
        return configService.gameConfig.unlockDoublePieceScoreBoostAt;
    }

    protected override void activateBoost()
    {
        _contexts.inputAction.CreateBoostDoublePieceScore();
    }

    protected override bool filterCooldown(GameStateEntity entity)
    {
        return entity.isBlockDoublePieceScoreBoost;
    }

    protected override bool shouldShowInfo()
    {
        return !_contexts.gameState.isDoublePieceScoreBoostInfoSeen;
    }

    protected override void onInfoShown()
    {
        // Set before the base call; the sync system writes this flag to user data.
        _contexts.gameState.isDoublePieceScoreBoostInfoSeen = true;

        base.onInfoShown();
    }

    public void OnDoublePieceScoreBoostNoAdAvailable(GameStateEntity entity)
    {
        showNoAdsAvailable();
    }
}
