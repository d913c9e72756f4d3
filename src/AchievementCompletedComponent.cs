using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// One-frame signal that the current achievement was completed; destroyed at cleanup.
/// </summary>
[GameState, Unique, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class AchievementCompletedComponent : IComponent { }
