using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Scale of the entity. A Self event tells its view of every change.
/// </summary>
[Game, Event(EventTarget.Self)]
public sealed class ScaleComponent : IComponent
{
    public Vector3 value;
}
