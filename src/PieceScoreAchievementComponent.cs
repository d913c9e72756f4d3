/*
 * A single game-state target piece score, stored as BigInteger so it is not capped.
 */
using System.Numerics;
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
public sealed class PieceScoreAchievementComponent : IComponent {
    public BigInteger targetPieceScore;
}
