/*
 * Unique game-state flag that blocks the double piece score boost while set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class BlockDoublePieceScoreBoostComponent : IComponent { }
