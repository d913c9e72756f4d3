using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// The single piece at the end of the current link.
/// </summary>
[Game, Unique, Event(EventTarget.Any)]
public sealed class LinkHeadComponent : IComponent { }
