/*
 * Unique purchased boost count; zero selects the regular boost cooldowns.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class PurchasedBoostsComponent : IComponent
{
    public int value;
}
