using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Progress of the current achievement, from 0 to 1.
/// </summary>
[GameState, Unique, Event(EventTarget.Any)]
public sealed class AchievementProgressComponent : IComponent
{
    public float value;
}
