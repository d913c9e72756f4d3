/*
 * Unique game-state flag; its entity carries the score multiplier boost's cooldown.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
[GameState]
[Unique]
[Event(EventTarget.Any)]
public class BlockScoreMultiplierBoostComponent : IComponent { }
