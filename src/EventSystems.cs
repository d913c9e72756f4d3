using Entitas.Unity;

public sealed class EventSystems : Feature {
	/// <summary>
	/// Game listeners are notified before game state listeners.
	/// </summary>
	public EventSystems(Contexts contexts) {
		Add(new GameEventSystems(contexts));
		Add(new GameStateEventSystems(contexts));
	}
}
