/*
 * A single flag entity that the generated cleanup step destroys, clearing the flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[GameState]
[Unique]
[Cleanup(CleanupMode.DestroyEntity)]
public sealed class RestartAchievementComponent : IComponent { }
