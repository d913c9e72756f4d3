/*
 * Feature wrapping InputActionLinkEventSystem, its only child, so it executes as one group.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class InputActionEventSystems : Feature {

	public InputActionEventSystems(Contexts contexts) {
		Add(new InputActionLinkEventSystem(contexts));
	}
}
