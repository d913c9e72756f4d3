using Entitas;

/// <summary>
/// The piece linked after this one.
/// </summary>
[Game]
public sealed class NextLinkComponent : IComponent
{
    public GameEntity value;
}
