/*
 * One-frame unique game flag raised after each shuffle; cleanup removes it.
 */
using Entitas.CodeGeneration.Attributes;

[Unique]
[Event(EventTarget.Any)]
[Cleanup(CleanupMode.RemoveComponent)]
public sealed class ShuffleBoostedComponent : Entitas.IComponent { }
