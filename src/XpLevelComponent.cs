using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// The player's xp level.
/// </summary>
[GameState, Unique, Event(EventTarget.Any)]
public sealed class XpLevelComponent : IComponent
{
    public int value;
}
