using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// State of the booster achievement: start, current and target amounts.
/// </summary>
[GameState, Unique]
public sealed class BoosterAchievementComponent : IComponent
{
    public int startAmount;
    public int amount;
    public int targetAmount;
}
