/*
 * Unique game-state flag showing the score multiplier tutorial has been seen.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
[GameState]
[Unique]
[Event(EventTarget.Any)]
public class ScoreMultiplierBoostInfoSeenComponent : IComponent { }
