/*
 * Unique flag unlocking the piece score boost, persisted by sync.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class PieceScoreBoostUnlockedComponent : IComponent { }
