/*
 * Unique game-state flag for the unlocked boost, set from saved data or XP.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
[GameState]
[Unique]
[Event(EventTarget.Any)]
public sealed class ScoreMultiplierBoostUnlockedComponent : IComponent { }
