/*
 * Feature wrapping CommandLinkEventSystem, its only child, so it executes as one group.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class CommandEventSystems : Feature {

	public CommandEventSystems(Contexts contexts) {
		Add(new CommandLinkEventSystem(contexts));
	}
}
