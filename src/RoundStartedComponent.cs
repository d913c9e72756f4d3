using Entitas;
using GameKit.CodeGeneration.Attributes;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique gameState flag. Any-target listeners hear when it is set.
/// </summary>
[GameState, Unique, Event(EventTarget.Any)]
public sealed class RoundStartedComponent : IComponent { }
