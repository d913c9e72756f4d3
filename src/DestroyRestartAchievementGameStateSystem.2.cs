/// <summary>
/// Destroys RestartAchievement entities at cleanup, so each restart event is seen for a single
/// frame only.
/// </summary>
public sealed class DestroyRestartAchievementGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyRestartAchievementGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.RestartAchievement);
    }

    public void Cleanup() {
        // This loop runs over a snapshot, since each Destroy call takes that entity out of the
        // live group while the loop is running.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
