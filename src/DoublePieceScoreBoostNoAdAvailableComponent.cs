/*
 * Unique flag raised by ad callbacks; cleanup destroys its carrying entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class DoublePieceScoreBoostNoAdAvailableComponent : IComponent
{
}
