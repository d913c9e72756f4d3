using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Pieces whose merge animation is still running.
/// </summary>
[GameState, Unique]
public sealed class PendingMergeComponent : IComponent
{
    public HashSet<GameEntity> value;
}
