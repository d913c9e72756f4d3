/// <summary>
/// Destroys RoundStartedFrame entities at cleanup, so this marker is true only during the frame in
/// which a round begins.
/// </summary>
public sealed class DestroyRoundStartedFrameGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyRoundStartedFrameGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.RoundStartedFrame);
    }

    public void Cleanup() {
        // This loop runs over a snapshot, since each Destroy call takes that entity out of the
        // live group while the loop is running.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
