/*
 * Score of a piece with no fixed size limit; adding it notifies that entity's listeners.
 */
using System.Numerics;
using Entitas.CodeGeneration.Attributes;

[Event(EventTarget.Self, EventType.Added, 120)]
public sealed class PieceScoreComponent : Entitas.IComponent
{
    public BigInteger value;
}
