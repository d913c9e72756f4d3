using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique flag set while the board resolves. Listeners hear when it is removed.
/// </summary>
[GameState, Unique, Event(EventTarget.Any, EventType.Removed)]
public sealed class ResolvingComponent : IComponent { }
