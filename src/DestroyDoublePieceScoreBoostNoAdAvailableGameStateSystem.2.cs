/// <summary>
/// Clears the double-piece-score "no ad available" signal at cleanup, so it stays set for no longer
/// than one frame.
/// </summary>
public sealed class DestroyDoublePieceScoreBoostNoAdAvailableGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyDoublePieceScoreBoostNoAdAvailableGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.DoublePieceScoreBoostNoAdAvailable);
    }

    public void Cleanup() {
        // This loop uses a snapshot because destroying an entity changes the group, and an empty
        // group simply does nothing.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
