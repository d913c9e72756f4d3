using Entitas.CodeGeneration.Attributes;
/// <summary>
/// The Added event fires only when a timer is first set, not when it is incremented later.
/// </summary>
[GameState, Event(EventTarget.Self, EventType.Added, 10)]
public sealed class TimerComponent : Entitas.IComponent
{
	public int value;
}
