/*
 * Unique flag recording that the shuffle info was shown; the value is persisted.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public class ShuffleBoostInfoSeenComponent : IComponent { }
