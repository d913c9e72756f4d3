using Entitas;

/// <summary>
/// The piece this piece merges into when the board resolves.
/// </summary>
[Game]
public sealed class MergeWithComponent : IComponent
{
    public GameEntity value;
}
