/*
 * On each Cleanup, destroys every game entity flagged Destroyed, so the flag marks entities for
 * removal at cleanup.
 */
using System.Collections.Generic;
using Entitas;

// ReSharper disable once CheckNamespace
public sealed class DestroyDestroyedGameSystem : ICleanupSystem {
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer = new List<GameEntity>();

    public DestroyDestroyedGameSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.Destroyed);
    }

    public void Cleanup() {
        // Iterating the buffered snapshot lets Destroy remove entities without invalidating the
        // loop.
        foreach (var entity in _group.GetEntities(_buffer)) {
            entity.Destroy();
        }
    }
}
