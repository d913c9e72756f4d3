/*
 * Groups the game and game-state cleanup systems into one feature, with the game systems added
 * first.
 */
using Entitas.Unity;

public sealed class CleanupSystems : Feature {
	public CleanupSystems(Contexts contexts) {
		Add(new GameCleanupSystems(contexts));
		Add(new GameStateCleanupSystems(contexts));
	}
}
