/*
 * Unique app component holding a Reachability value, with any-target events on change.
 */
using Entitas;
using GameKit.CodeGeneration.Attributes;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any)]
public sealed class ReachabilityComponent : IComponent
{
    public Reachability value;
}
