/*
 * Destroys all game entities holding ScoreMultiplierBoosted whenever Cleanup is called, so such
 * entities last until the next cleanup.
 */
using System.Collections.Generic;
using Entitas;

// ReSharper disable once CheckNamespace
public sealed class DestroyScoreMultiplierBoostedGameSystem : ICleanupSystem {
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer = new List<GameEntity>();

    public DestroyScoreMultiplierBoostedGameSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.ScoreMultiplierBoosted);
    }

    public void Cleanup() {
        // GetEntities fills the reused buffer first, so destroying entities here leaves iteration
        // intact.
        foreach (var entity in _group.GetEntities(_buffer)) {
            entity.Destroy();
        }
    }
}
