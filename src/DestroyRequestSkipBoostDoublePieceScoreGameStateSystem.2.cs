/// <summary>
/// Destroys requests to skip the double-piece-score boost at cleanup, so a request that goes
/// unhandled within its frame is dropped.
/// </summary>
public sealed class DestroyRequestSkipBoostDoublePieceScoreGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyRequestSkipBoostDoublePieceScoreGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.RequestSkipBoostDoublePieceScore);
    }

    public void Cleanup() {
        // A snapshot copy is needed here because Destroy changes the group in the middle of the
        // loop, and an empty group just means nothing happens.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
