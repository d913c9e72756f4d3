using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Not unique; destroyed at cleanup. Any-target listeners receive its pieces.
/// </summary>
[GameState, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class MatchProxyComponent : IComponent
{
    public GameEntity[] value;
}
