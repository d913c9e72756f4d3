/*
 * A single game-state pair: the pops counted so far and the pops needed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
public sealed class PopsAchievementComponent : IComponent {
    public int amount;
    public int targetAmount;
}
