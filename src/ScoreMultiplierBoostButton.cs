/// <summary>
/// Score multiplier version of the boost button. The unlock threshold comes from config, activation
/// creates an input-action entity, and only the block entity's cooldown is shown. The tutorial
/// shows until the info-seen flag is set. Awake runs the base setup, adds the extra listeners to
/// the shared listener entity, and unlocks at once if the game state is already unlocked; otherwise
/// the unlocked event does it. When the boost is blocked, it listens to that entity's cooldown, and
/// no-ad-available events show the no-ads notice.
/// </summary>
public class ScoreMultiplierBoostButton : AbstractBoostButton,
                                          IScoreMultiplierBoostUnlockedListener,
                                          IBlockScoreMultiplierBoostListener,
                                          IScoreMultiplierBoostNoAdAvailableListener {
    static ConfigService configService { get { return AppServices.configService; } }

    protected override void Awake() {
        base.Awake();

        _listener.AddScoreMultiplierBoostUnlockedListener(this);
        _listener.AddBlockScoreMultiplierBoostListener(this);
        _listener.AddScoreMultiplierBoostNoAdAvailableListener(this);

        if(_contexts.gameState.isScoreMultiplierBoostUnlocked) {
            unlock();
        }
    }

    public void OnScoreMultiplierBoostUnlocked(GameStateEntity entity) {
        unlock();
    }

    public void OnBlockScoreMultiplierBoost(GameStateEntity entity) {
        entity.AddCooldownListener(this);
    }

    protected override int unlocksAt() {
        return configService.gameConfig.unlockScoreMultiplierBoostAt;
    }

    protected override void activateBoost() {
        _contexts.inputAction.CreateBoostScoreMultiplier();
    }

    protected override bool filterCooldown(GameStateEntity entity) {
        return entity.isBlockScoreMultiplierBoost;
    }

    protected override bool shouldShowInfo() {
        return !_contexts.gameState.isScoreMultiplierBoostInfoSeen;
    }

    protected override void onInfoShown() {
        _contexts.gameState.isScoreMultiplierBoostInfoSeen = true;
        base.onInfoShown();
    }

    public void OnScoreMultiplierBoostNoAdAvailable(GameStateEntity entity) {
        showNoAdsAvailable();
    }
}
