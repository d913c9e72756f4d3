/*
 * Keeps saved user data and the game state's score multiplier values in step. Initialize first
 * loads the unlocked flag, the boost count and the info-seen flag from userDataService into the
 * game state. Only then does it register this system on a new listener entity, so loading writes
 * nothing back, and later changes are saved through the handlers. The handlers save the flags only
 * as true and save the count as its new value.
 */
using Entitas;
public sealed class SyncScoreMultiplierBoostSystem : IInitializeSystem,
                                                     IScoreMultiplierBoostUnlockedListener,
                                                     IScoreMultiplierBoostsListener,
                                                     IScoreMultiplierBoostInfoSeenListener {
    readonly Contexts _contexts;

    public SyncScoreMultiplierBoostSystem(Contexts contexts) {
        _contexts = contexts;
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public void Initialize() {
        _contexts.gameState.isScoreMultiplierBoostUnlocked = userDataService.scoreMultiplierBoostUnlocked;
        _contexts.gameState.SetScoreMultiplierBoosts(userDataService.scoreMultiplierBoosts);
        _contexts.gameState.isScoreMultiplierBoostInfoSeen = userDataService.scoreMultiplierBoostInfoSeen;

        // The listener entity is created after loading, so the values set above raise no save
        // events.
        var entity = _contexts.gameState.CreateEntity();
        entity.AddScoreMultiplierBoostUnlockedListener(this);
        entity.AddScoreMultiplierBoostsListener(this);
        entity.AddScoreMultiplierBoostInfoSeenListener(this);
    }
    public void OnScoreMultiplierBoostUnlocked(GameStateEntity entity) {
        userDataService.scoreMultiplierBoostUnlocked = true;
    }

    public void OnScoreMultiplierBoosts(GameStateEntity entity, int value) {
        userDataService.scoreMultiplierBoosts = value;
    }

    public void OnScoreMultiplierBoostInfoSeen(GameStateEntity entity) {
        userDataService.scoreMultiplierBoostInfoSeen = true;
    }
}
