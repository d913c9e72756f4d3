/// <summary>
/// Carries out the deferred removal: any game-state entity tagged Destroyed is destroyed at
/// cleanup.
/// </summary>
public sealed class DestroyDestroyedGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyDestroyedGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.Destroyed);
    }

    public void Cleanup() {
        // The loop runs over a snapshot in _buffer, because each Destroy call takes that entity
        // out of the group being looped over.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
