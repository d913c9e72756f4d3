/// <summary>
/// A player action with no data that asks for the previous round to be cleared, and it is declared
/// as a command by the attributes on it.
/// </summary>
[InputAction]
[Command]
public sealed class CleanupPreviousRoundComponent : Entitas.IComponent { }
