/*
 * One-frame flag raised when the rewarded video gives no shuffle; cleanup removes it.
 */
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
[Cleanup(CleanupMode.RemoveComponent)]
public sealed class ShuffleBoostNoAdAvailableComponent : Entitas.IComponent { }
