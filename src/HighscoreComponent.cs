using System.Numerics;
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Best score so far; BigInteger like the score.
/// </summary>
[GameState, Unique, Event(EventTarget.Any)]
public sealed class HighscoreComponent : IComponent
{
    public BigInteger value;
}
