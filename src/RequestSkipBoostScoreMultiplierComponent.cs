/*
 * Unique skip-request flag whose entity is destroyed at cleanup, so requests can repeat.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
[GameState]
[Unique, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class RequestSkipBoostScoreMultiplierComponent : IComponent { }
