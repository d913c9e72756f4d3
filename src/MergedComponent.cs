using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Set on the piece that received a merge; removed again at cleanup.
/// </summary>
[Game, Cleanup(CleanupMode.RemoveComponent)]
public sealed class MergedComponent : IComponent { }
