/*
 * Unique game-state integer multiplier, broadcast to any listener on change.
 */
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public sealed class ScoreMultiplierComponent : Entitas.IComponent
{
    public int value;
}
