using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Width (x) and height (y) of the board.
/// </summary>
[GameState, Unique]
public sealed class BoardComponent : IComponent
{
    public int x;
    public int y;
}
