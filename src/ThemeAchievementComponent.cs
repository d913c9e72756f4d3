/*
 * A single game-state pair: theme changes counted so far and the number required.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
public sealed class ThemeAchievementComponent : IComponent {
    public int value;
    public int targetValue;
}
