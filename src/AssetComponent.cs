using Entitas;
using Entitas.CodeGeneration.Attributes;

/// <summary>
/// Name of the view asset to create for this entity ("Piece" for pieces). Any-target listeners hear
/// when it is set.
/// </summary>
[Game, Event(EventTarget.Any)]
public sealed class AssetComponent : IComponent
{
    public string value;
}
