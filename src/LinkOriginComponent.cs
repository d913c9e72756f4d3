using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// The single piece the current link started from. Listeners hear when it is removed.
/// </summary>
[Game, Unique, Event(EventTarget.Any, EventType.Removed)]
public sealed class LinkOriginComponent : IComponent { }
