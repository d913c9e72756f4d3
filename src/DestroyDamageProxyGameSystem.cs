/*
 * Destroys every game entity holding DamageProxy on each Cleanup call, leaving the group empty
 * afterwards.
 */
using System.Collections.Generic;
using Entitas;

// ReSharper disable once CheckNamespace
public sealed class DestroyDamageProxyGameSystem : ICleanupSystem {
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer = new List<GameEntity>();

    public DestroyDamageProxyGameSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.DamageProxy);
    }

    public void Cleanup() {
        // The shared buffer is refilled each call; iterating it keeps destruction from disturbing
        // the live group.
        foreach (var entity in _group.GetEntities(_buffer)) {
            entity.Destroy();
        }
    }
}
