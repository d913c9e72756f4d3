/*
 * Unique game-state flag raised when a tutorial step has been passed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique]
public sealed class RequestNextTutorialStepComponent : IComponent
{
}
