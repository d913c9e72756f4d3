/*
 * Mirrors four persisted user values, namely score, highscore, XP level and total XP events,
 * between the user data service and game state. Initialize copies the stored values into game
 * state first. It then creates an entity holding this system as the listener for all four, so
 * later changes are written back to the service.
 */
using System.Numerics;
using Entitas;

public sealed class SyncUserDataSystem : IInitializeSystem, IScoreListener, IHighscoreListener, IXpLevelListener, ITotalXpEventsListener {
	readonly Contexts _contexts;

	static UserDataService userDataService { get { return AppServices.userDataService; } }
	
	public SyncUserDataSystem(Contexts contexts) {
		_contexts = contexts;
	}

	public void Initialize() {
		_contexts.gameState.SetScore(userDataService.score);
		_contexts.gameState.SetHighscore(userDataService.highscore);
		_contexts.gameState.SetXpLevel(userDataService.xpLevel);
		_contexts.gameState.SetTotalXpEvents(userDataService.totalXpEvents);

		// Listeners are attached only after the initial Set calls above.
		var gameStateEntity = _contexts.gameState.CreateEntity();
		gameStateEntity.AddScoreListener(this);
		gameStateEntity.AddHighscoreListener(this);
		gameStateEntity.AddXpLevelListener(this);
		gameStateEntity.AddTotalXpEventsListener(this);
	}

	public void OnScore(GameStateEntity entity, BigInteger value) {
		userDataService.score = value;
	}

	public void OnHighscore(GameStateEntity entity, BigInteger value) {
		userDataService.highscore = value;
	}

	public void OnXpLevel(GameStateEntity entity, int value) {
		userDataService.xpLevel = value;
	}

	public void OnTotalXpEvents(GameStateEntity entity, int value) {
		userDataService.totalXpEvents = value;
	}
}
