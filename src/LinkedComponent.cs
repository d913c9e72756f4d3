using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Set while a piece is part of the current link; its view hears when the flag is set and when it
/// is cleared.
/// </summary>
[Game, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
public sealed class LinkedComponent : IComponent { }
