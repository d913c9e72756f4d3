/*
 * Unique flag set when a boost applies; its entity is destroyed at cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
[Unique, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class ScoreMultiplierBoostedComponent : IComponent { }
