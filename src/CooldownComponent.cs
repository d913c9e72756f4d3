/*
 * Countdown state: the current value, the value it started from, and whether to destroy the entity
 * at zero; Added events go to the entity's own listeners.
 */
using Entitas.CodeGeneration.Attributes;

[GameState]
[Event(EventTarget.Self, EventType.Added, 10)]
public sealed class CooldownComponent : Entitas.IComponent
{
    public int value;
    public int startValue;
    public bool autoDestroy;
}
