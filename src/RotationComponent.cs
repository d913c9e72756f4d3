using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Rotation of the entity. A Self event tells its view of every change.
/// </summary>
[Game, Event(EventTarget.Self)]
public sealed class RotationComponent : IComponent
{
    public Quaternion value;
}
