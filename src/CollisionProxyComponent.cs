/*
 * Pair of entity ids describing a collision; these entities are destroyed at cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Cleanup(CleanupMode.DestroyEntity)]
public sealed class CollisionProxyComponent : IComponent
{
    public int self;
    public int other;
}
