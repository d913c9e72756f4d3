using Entitas;

/// <summary>
/// The piece linked before this one.
/// </summary>
[Game]
public sealed class PreviousLinkComponent : IComponent
{
    public GameEntity value;
}
