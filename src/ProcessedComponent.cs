/*
 * Flag carrying the InputAction and Command attributes; entities that have it are destroyed at
 * cleanup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using GameKit.CodeGeneration.Attributes;

[InputAction, Command, Cleanup(CleanupMode.DestroyEntity)]
public sealed class ProcessedComponent : IComponent { }
