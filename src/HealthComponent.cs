/*
 * Integer health value; self-target listeners hear each replacement, such as one made by damage.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Self)]
public sealed class HealthComponent : IComponent
{
    public int value;
}
