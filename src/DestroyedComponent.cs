/*
 * Flag that marks game or gameState entities for destruction during cleanup, with self-target
 * events.
 */
using Entitas;
using GameKit.CodeGeneration.Attributes;
using Entitas.CodeGeneration.Attributes;

[Game, GameState, Event(EventTarget.Self, priority: 150), Cleanup(CleanupMode.DestroyEntity)]
public sealed class DestroyedComponent : IComponent { }
