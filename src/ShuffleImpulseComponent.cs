/*
 * Game entity component holding a 2D shuffle impulse, with a per-entity event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Event(EventTarget.Self)]
public sealed class ShuffleImpulseComponent : IComponent
{
    public Vector2 value;
}
