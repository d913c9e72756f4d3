/*
 * Unique flag set from ad callbacks; its entity is destroyed at cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class ScoreMultiplierBoostNoAdAvailableComponent : IComponent { }
