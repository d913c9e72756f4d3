using System.Numerics;
using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Score the current link would give. Listeners hear when it is set and when it is removed.
/// </summary>
[GameState, Unique, Event(EventTarget.Any), Event(EventTarget.Any, EventType.Removed)]
public sealed class CurrentLinkScoreComponent : IComponent
{
    public BigInteger value;
}
