/*
 * Holds the global rank a rank achievement started from and the rank it targets.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class GlobalRankAchievementComponent : IComponent
{
    public float startRank;
    public float targetRank;
}
