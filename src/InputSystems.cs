using Entitas.Unity;

public sealed class InputSystems : Feature {
	public InputSystems(Contexts contexts) {
		#region Pieces
		
		// React to user input via ActionFeature/CommandFeature
		Add(new InputActionSystems(contexts));
		Add(new CommandSystems(contexts));
		
		// Listeners are notified after commands are processed and before the cleanup systems
		// remove them.
		Add(new InputActionEventSystems(contexts));
		Add(new CommandEventSystems(contexts));
		
		// Remove command after processing
		Add(new InputActionCleanupSystems(contexts));
		Add(new CommandCleanupSystems(contexts));
		#endregion

	}
}
