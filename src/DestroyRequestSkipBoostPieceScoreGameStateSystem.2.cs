/// <summary>
/// Destroys requests to skip the piece-score boost at cleanup, so if nothing handles a request in
/// its frame it does not carry over.
/// </summary>
public sealed class DestroyRequestSkipBoostPieceScoreGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyRequestSkipBoostPieceScoreGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.RequestSkipBoostPieceScore);
    }

    public void Cleanup() {
        // This loop runs over a snapshot, since each Destroy call takes that entity out of the
        // live group while the loop is running.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
