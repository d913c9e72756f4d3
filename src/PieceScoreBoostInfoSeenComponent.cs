/*
 * Unique flag recording that the piece score boost info was shown.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public class PieceScoreBoostInfoSeenComponent : IComponent { }
