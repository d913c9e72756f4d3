/*
 * A single game-state pair: the score when the achievement began, and the absolute score to reach.
 */
using System.Numerics;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
public sealed class ScoreAchievementComponent : IComponent {
    public BigInteger startScore;
    public BigInteger targetScore;
}
