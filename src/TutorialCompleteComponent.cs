/*
 * Two unique game-state flags, each with an event that any listener can receive.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any)]
public sealed class TutorialCompleteComponent : IComponent
{
}

[GameState, Unique, Event(EventTarget.Any)]
public sealed class TutorialCompleteTrackedComponent : IComponent
{
}
