/// <summary>
/// Clears the shuffle "no ad available" signal at cleanup, so it stays set for no longer than one
/// frame.
/// </summary>
public sealed class DestroyShuffleBoostNoAdAvailableGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyShuffleBoostNoAdAvailableGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.ShuffleBoostNoAdAvailable);
    }

    public void Cleanup() {
        // This loop runs over a snapshot, since each Destroy call takes that entity out of the
        // live group while the loop is running.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
