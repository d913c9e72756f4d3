using Entitas.Unity;

public sealed class AppSystems : Feature {
	/// <summary>
	/// Safe area setup is added ahead of the app event systems.
	/// </summary>
	public AppSystems(Contexts contexts) {
		// Initialization
		Add(new SafeAreaSystem(contexts));
		
		// Pause, resume, focus lost, focus gained, application quit
		Add(new AppEventSystems(contexts));
	}
}
