using Entitas;

/// <summary>
/// Marks a piece that leaves the board without merging.
/// </summary>
[Game]
public sealed class DisappearComponent : IComponent { }
