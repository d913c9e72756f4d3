/*
 * Integer damage amount component, with no context or event attributes.
 */
using Entitas;

public sealed class DamageComponent : IComponent
{
    public int value;
}
