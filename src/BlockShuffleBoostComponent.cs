/*
 * Unique game-state flag marking the shuffle boost as blocked, with events raised to any listener.
 */
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public sealed class BlockShuffleBoostComponent : Entitas.IComponent { }
