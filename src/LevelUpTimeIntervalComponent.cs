using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Countdown that DecreaseLevelUpTimeIntervalSystem lowers by one each frame.
/// </summary>
[GameState, Unique]
public sealed class LevelUpTimeIntervalComponent : IComponent
{
    public int value;
}
