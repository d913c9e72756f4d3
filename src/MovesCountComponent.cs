using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Number of moves in the round; reset to 0 with the preview board.
/// </summary>
[GameState, Unique]
public sealed class MovesCountComponent : IComponent
{
    public int value;
}
