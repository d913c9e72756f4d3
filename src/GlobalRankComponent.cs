/*
 * Unique game-state rank value, broadcast to any listener on change.
 */
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public sealed class GlobalRankComponent : Entitas.IComponent
{
    public float value;
}
