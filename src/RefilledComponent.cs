using Entitas;

/// <summary>
/// Marks a piece that was placed to fill the board (set on the tutorial pieces).
/// </summary>
[Game]
public sealed class RefilledComponent : IComponent { }
