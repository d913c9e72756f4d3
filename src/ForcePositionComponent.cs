/*
 * Game entity component holding a 2D position, with a per-entity event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

[Event(EventTarget.Self)]
public sealed class ForcePositionComponent : IComponent
{
	public Vector2 value;
}
