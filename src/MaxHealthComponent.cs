/*
 * Integer maximum health value, with no event attributes.
 */
using Entitas;

public sealed class MaxHealthComponent : IComponent
{
    public int value;
}
