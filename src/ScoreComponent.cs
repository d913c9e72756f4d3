/*
 * Unique BigInteger score in gameState, plus an extension that adds multiplied points and raises
 * the highscore whenever the score passes it.
 */
using System.Numerics;
using Entitas;
using GameKit.CodeGeneration.Attributes;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class ScoreComponent : IComponent
{
    public BigInteger value;
}

public static class ScoreComponentExtension
{
    public static void AddScore(this GameStateContext context, BigInteger score)
    {
        if (score != 0)
        {
            // A zero score is skipped entirely. For example, multiplier 2 plus boosts 1 turns 10
            // points into 30, and the highscore is replaced only when the new score exceeds it.
            var multiplier = context.scoreMultiplier.value + context.scoreMultiplierBoosts.value;
            score *= multiplier;
            context.ReplaceScore(context.score.value + score);
            if (context.score.value > context.highscore.value)
            {
                context.ReplaceHighscore(context.score.value);
            }
        }
    }
}
