using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Present while the game is paused; a silent pause shows no pause menu. Listeners hear pause and
/// resume.
/// </summary>
[GameState, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class GamePausedComponent : IComponent
{
    public bool silent;
}
