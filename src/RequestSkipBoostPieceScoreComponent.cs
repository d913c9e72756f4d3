/*
 * One-shot request that shows the skip button; cleanup destroys its entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState, Unique, Event(EventTarget.Any), Cleanup(CleanupMode.DestroyEntity)]
public sealed class RequestSkipBoostPieceScoreComponent : IComponent
{
}
