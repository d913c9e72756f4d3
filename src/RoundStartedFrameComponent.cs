using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Set only in the frame a round starts; destroyed at cleanup.
/// </summary>
[GameState, Unique, Cleanup(CleanupMode.DestroyEntity)]
public sealed class RoundStartedFrameComponent : IComponent { }
