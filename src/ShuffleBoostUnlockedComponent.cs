/*
 * Unique flag marking the shuffle boost unlocked; the unlock is persisted.
 */
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Event(EventTarget.Any)]
public sealed class ShuffleBoostUnlockedComponent : Entitas.IComponent { }
