using Entitas.CodeGeneration.Attributes;
/// <summary>
/// The Added event fires when a timer is first set and again each time it is replaced.
/// </summary>
[GameState, Event(EventTarget.Self, EventType.Added, 10)]
public sealed class TimerComponent : Entitas.IComponent
{
	public int value;
}
