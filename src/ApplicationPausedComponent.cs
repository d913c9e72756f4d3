/*
 * Unique app-context flag holding a bool, with any-target events on change.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any)]
public sealed class ApplicationPausedComponent : IComponent
{
    public bool value;
}
