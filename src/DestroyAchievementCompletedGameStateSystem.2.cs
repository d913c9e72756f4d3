/// <summary>
/// Removes every entity that has AchievementCompleted at cleanup, so an achievement completion is
/// visible for a single frame only.
/// </summary>
public sealed class DestroyAchievementCompletedGameStateSystem : Entitas.ICleanupSystem {

    readonly Entitas.IGroup<GameStateEntity> _group;
    /// <summary>
    /// This list is reused on every call so that taking the group snapshot does not allocate a new
    /// array each frame.
    /// </summary>
    readonly System.Collections.Generic.List<GameStateEntity> _buffer = new System.Collections.Generic.List<GameStateEntity>();

    public DestroyAchievementCompletedGameStateSystem(Contexts contexts) {
        _group = contexts.gameState.GetGroup(GameStateMatcher.AchievementCompleted);
    }

    public void Cleanup() {
        // The loop runs over a copied snapshot because destroying an entity removes it from the
        // group while the loop is still going.
        foreach (var e in _group.GetEntities(_buffer)) {
            e.Destroy();
        }
    }
}
