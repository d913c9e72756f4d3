/// <summary>
/// Gathers six cleanup systems into one Feature, which runs them in the order added, so
/// RemoveMergedGameSystem runs after the destroy systems.
/// </summary>
public sealed class GameCleanupSystems : Feature {
    public GameCleanupSystems(Contexts contexts) {
        Add(new DestroyScoreMultiplierBoostedGameSystem(contexts));
        Add(new DestroyShuffleBoostedGameSystem(contexts));
        Add(new DestroyCollisionProxyGameSystem(contexts));
        Add(new DestroyDestroyedGameSystem(contexts));
        Add(new DestroyDamageProxyGameSystem(contexts));
        Add(new RemoveMergedGameSystem(contexts));
    }
}
