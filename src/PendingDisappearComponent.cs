using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Pieces whose disappear animation is still running.
/// </summary>
[GameState, Unique]
public sealed class PendingDisappearComponent : IComponent
{
    public HashSet<GameEntity> value;
}
