using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Index of the tutorial step being shown.
/// </summary>
[GameState, Unique, Event(EventTarget.Any)]
public sealed class CurrentTutorialStepComponent : IComponent
{
    public int value;
}
