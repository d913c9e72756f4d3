/*
 * App-context error message string, reported to any-target event listeners.
 */
using Entitas;
using GameKit.CodeGeneration.Attributes;
using Entitas.CodeGeneration.Attributes;

[App, Event(EventTarget.Any)]
public sealed class ErrorComponent : IComponent
{
    public string value;
}
