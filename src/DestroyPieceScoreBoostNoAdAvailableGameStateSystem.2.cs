/// <summary>
/// Clears the piece-score "no ad available" signal at cleanup, so any listener sees it during one
/// frame only.
/// </summary>
public sealed class DestroyPieceScoreBoostNoAdAvailableGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyPieceScoreBoostNoAdAvailableGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.PieceScoreBoostNoAdAvailable);
    }

    public void Cleanup() {
        // This loop runs over a snapshot, because destroying an entity takes it out of the group
        // that is being walked through.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
