/// <summary>
/// A player action with no data that asks for the shuffle boost, and it is declared as a command by
/// the attributes on it.
/// </summary>
[InputAction]
[Command]
public sealed class BoostShuffleComponent : Entitas.IComponent { }
