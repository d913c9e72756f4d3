/*
 * Destroys every game entity holding CollisionProxy whenever Cleanup runs, so none survive a
 * cleanup pass.
 */
using System.Collections.Generic;
using Entitas;

// ReSharper disable once CheckNamespace
public sealed class DestroyCollisionProxyGameSystem : ICleanupSystem {
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer = new List<GameEntity>();

    public DestroyCollisionProxyGameSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.CollisionProxy);
    }

    public void Cleanup() {
        // Loops over a buffered copy, so each Destroy can empty the group mid-loop.
        foreach (var entity in _group.GetEntities(_buffer)) {
            entity.Destroy();
        }
    }
}
