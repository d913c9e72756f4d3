/*
 * Shuffle-specific side of a boost button. It listens for unlock, block and no-ad events, and
 * pressing it creates a shuffle input action. Cooldown display comes through the block entity,
 * which filterCooldown selects.
 */
using Entitas;

public class ShuffleBoostButton : AbstractBoostButton, IShuffleBoostUnlockedListener,
    IBlockShuffleBoostListener, IShuffleBoostNoAdAvailableListener
{
    static ConfigService configService => AppServices.configService;

    protected override void Awake()
    {
        base.Awake();

        _listener.AddShuffleBoostUnlockedListener(this);
        _listener.AddBlockShuffleBoostListener(this);
        _listener.AddShuffleBoostNoAdAvailableListener(this);

        // The unlock event fires only on change, so a boost unlocked before this button existed is
        // applied here.
        if (_contexts.gameState.isShuffleBoostUnlocked)
        {
            unlock();
        }
    }

    public void OnShuffleBoostUnlocked(GameStateEntity entity)
    {
        unlock();
    }

    public void OnBlockShuffleBoost(GameStateEntity entity)
    {
        // Setting the block flag creates a new block entity, so the button subscribes to that
        // entity's cooldown each time.
        entity.AddCooldownListener(this);
    }

    protected override int unlocksAt()
    {
        return configService.gameConfig.unlockShuffleBoostAt;
    }

    protected override void activateBoost()
    {
        _contexts.inputAction.CreateBoostShuffle();
    }

    protected override bool filterCooldown(GameStateEntity entity)
    {
        return entity.isBlockShuffleBoost;
    }

    protected override bool shouldShowInfo()
    {
        return !_contexts.gameState.isShuffleBoostInfoSeen;
    }

    protected override void onInfoShown()
    {
        // The flag is set before the base call so the info is persisted as seen.
        _contexts.gameState.isShuffleBoostInfoSeen = true;

        base.onInfoShown();
    }

    public void OnShuffleBoostNoAdAvailable(GameStateEntity entity)
    {
        showNoAdsAvailable();
    }
}
