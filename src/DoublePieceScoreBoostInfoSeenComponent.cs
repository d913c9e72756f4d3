/*
 * Unique flag recording that the double piece score boost info was shown.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public class DoublePieceScoreBoostInfoSeenComponent : IComponent { }
