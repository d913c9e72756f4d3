/*
 * Integer id with a primary entity index, which lets GetEntityWithId look entities up by it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class IdComponent : IComponent
{
    [PrimaryEntityIndex]
    public int value;
}
