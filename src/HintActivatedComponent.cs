/*
 * A unique game-state flag that marks the hint active and raises a self event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Self)]
public class HintActivatedComponent : IComponent
{
}
