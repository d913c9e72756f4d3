/*
 * Holds the unique connect achievement's minimum length, current count and target count.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class ConnectAchievementComponent : IComponent
{
    public int minLength;
    public int amount;
    public int targetAmount;
}
