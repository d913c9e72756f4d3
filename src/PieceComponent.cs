using Entitas;

/// <summary>
/// Marks an entity as a piece on the board.
/// </summary>
[Game]
public sealed class PieceComponent : IComponent { }
