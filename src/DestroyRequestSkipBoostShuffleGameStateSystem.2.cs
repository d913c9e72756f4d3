/// <summary>
/// Destroys requests to skip the shuffle boost at cleanup, so a request that goes unhandled in its
/// frame is dropped.
/// </summary>
public sealed class DestroyRequestSkipBoostShuffleGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyRequestSkipBoostShuffleGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.RequestSkipBoostShuffle);
    }

    public void Cleanup() {
        // This loop runs over a snapshot, since each Destroy call takes that entity out of the
        // live group while the loop is running.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
