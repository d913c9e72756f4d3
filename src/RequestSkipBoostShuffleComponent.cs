/*
 * One-frame unique flag that shows the skip button; cleanup removes the component again.
 */
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
[Cleanup(CleanupMode.RemoveComponent)]
public sealed class RequestSkipBoostShuffleComponent : Entitas.IComponent { }
