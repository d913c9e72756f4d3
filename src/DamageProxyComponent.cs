/*
 * Damage request holding an amount, a target id and a source id; it is destroyed at cleanup after
 * ApplyDamageSystem reads it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Cleanup(CleanupMode.DestroyEntity)]
public sealed class DamageProxyComponent : IComponent
{
    public int damage;
    public int target;
    public int source;
}
