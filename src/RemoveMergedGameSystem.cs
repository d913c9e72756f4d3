/*
 * When Cleanup runs, clears the Merged flag from every entity that has it, leaving the entities
 * themselves alive.
 */
using System.Collections.Generic;
using Entitas;

// ReSharper disable once CheckNamespace
public sealed class RemoveMergedGameSystem : ICleanupSystem {
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer = new List<GameEntity>();

    public RemoveMergedGameSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.Merged);
    }

    public void Cleanup() {
        foreach (var entity in _group.GetEntities(_buffer)) {
            // Clearing the flag drops the entity from the group; the buffered copy keeps the loop
            // valid.
            entity.isMerged = false;
        }
    }
}
