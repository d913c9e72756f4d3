using Entitas;

/// <summary>
/// Listed in the lookup and matcher only; no system sets or reads it.
/// </summary>
[GameState]
public sealed class MergeLengthComponent : IComponent
{
    public int value;
}
