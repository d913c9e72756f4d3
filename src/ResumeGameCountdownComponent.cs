using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Unique flag that starts the countdown before the game resumes.
/// </summary>
[GameState, Unique, Event(EventTarget.Any)]
public sealed class ResumeGameCountdownComponent : IComponent { }
