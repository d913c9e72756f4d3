/*
 * Builds the main game feature. It stamps every new game entity with an id equal to its creation
 * index, and it initializes the XP level helper from config before adding the gravity pops systems
 * and then the preview board setup. Execute skips every child system while the game state has the
 * paused component.
 */
using Entitas;
using Entitas.Unity;

public sealed class GameSystems : Feature {
	readonly Contexts _contexts;

	static ConfigService configService { get { return AppServices.configService; } }
	
	public GameSystems(Contexts contexts) {

		_contexts = contexts;

		// Auto-generate unique identity for all the entities
		contexts.game.OnEntityCreated += (context, entity) => {
			var gameEntity = (GameEntity)entity;
			gameEntity.AddId(gameEntity.creationIndex);
		};

		XpLevelHelper.Init(configService.gameConfig.levelUpXpEvents, configService.gameConfig.levelUpForcedTimeIntervals, configService.gameConfig.maxXpGain);

		Add(new GravityPopsSystems(contexts));
		
		Add(new CreateInitialPreviewBoardSystem(contexts));
	}

	//Gamestate-Änderung - damit Input dann nicht mehr funktioniert
	public override void Execute() {
		var gamePaused = _contexts.gameState.hasGamePaused;
		if (!gamePaused) {
			base.Execute();
		}
	}
}
