/// <summary>
/// Destroys every MatchProxy entity at cleanup, so match data carried by these entities never lasts
/// past the frame it was made in.
/// </summary>
public sealed class DestroyMatchProxyGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyMatchProxyGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.MatchProxy);
    }

    public void Cleanup() {
        // This loop runs over a snapshot in the reused buffer, since each Destroy call takes that
        // entity out of the live group.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
