using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Total xp events the player has collected; xp level and global rank derive from it.
/// </summary>
[GameState, Unique, Event(EventTarget.Any)]
public sealed class TotalXpEventsComponent : IComponent
{
    public int value;
}
