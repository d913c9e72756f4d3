/*
 * Destroys every game entity that has ShuffleBoosted each time Cleanup runs, emptying that group.
 */
using System.Collections.Generic;
using Entitas;

// ReSharper disable once CheckNamespace
public sealed class DestroyShuffleBoostedGameSystem : ICleanupSystem {
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer = new List<GameEntity>();

    public DestroyShuffleBoostedGameSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.ShuffleBoosted);
    }

    public void Cleanup() {
        // Walks a buffered copy of the group, so Destroy removing members doesn't break the loop.
        foreach (var entity in _group.GetEntities(_buffer)) {
            entity.Destroy();
        }
    }
}
