/// <summary>
/// Groups the per-frame destroy systems for short-lived game-state entities, so one Cleanup call on
/// this feature clears all of them.
/// </summary>
public sealed class GameStateCleanupSystems : Feature {
    public GameStateCleanupSystems(Contexts contexts) {
        // Each system destroys the entities in its own group, and no two groups depend on each
        // other's results, so the order only sets when each entity is removed within the pass.
        Add(new DestroyAchievementCompletedGameStateSystem(contexts));
        Add(new DestroyRestartAchievementGameStateSystem(contexts));
        Add(new DestroyDoublePieceScoreBoostNoAdAvailableGameStateSystem(contexts));
        Add(new DestroyRequestSkipBoostDoublePieceScoreGameStateSystem(contexts));
        Add(new DestroyPieceScoreBoostNoAdAvailableGameStateSystem(contexts));
        Add(new DestroyRequestSkipBoostPieceScoreGameStateSystem(contexts));
        Add(new DestroyRequestSkipBoostScoreMultiplierGameStateSystem(contexts));
        Add(new DestroyScoreMultiplierBoostNoAdAvailableGameStateSystem(contexts));
        Add(new DestroyRequestSkipBoostShuffleGameStateSystem(contexts));
        Add(new DestroyShuffleBoostNoAdAvailableGameStateSystem(contexts));
        // This one removes any entity tagged Destroyed, so adding that flag is how other systems
        // ask for deferred removal at the end of the frame.
        Add(new DestroyDestroyedGameStateSystem(contexts));
        Add(new DestroyMatchProxyGameStateSystem(contexts));
        Add(new DestroyRoundStartedFrameGameStateSystem(contexts));
    }
}
