using Entitas;

/// <summary>
/// Flag on pieces; no system sets or reads it.
/// </summary>
[Game]
public sealed class GameOverExplodeComponent : IComponent { }
