/*
 * Keeps the game-state tutorial flags in step with persisted user data. On Initialize it copies
 * both stored flags into game state. It then registers listeners that write true back to user data
 * when either flag fires.
 */
using Entitas;

public sealed class SyncTutorialCompleteSystem : IInitializeSystem, ITutorialCompleteListener, ITutorialCompleteTrackedListener {
    readonly Contexts _contexts;

    public SyncTutorialCompleteSystem(Contexts contexts) {
        _contexts = contexts;
    }

    static UserDataService userDataService => AppServices.userDataService;

    public void Initialize() {
        _contexts.gameState.isTutorialComplete = userDataService.tutorialComplete;
        _contexts.gameState.isTutorialCompleteTracked = userDataService.tutorialCompleteTracked;

        var gameStateEntity = _contexts.gameState.CreateEntity();
        gameStateEntity.AddTutorialCompleteListener(this);
        gameStateEntity.AddTutorialCompleteTrackedListener(this);
    }

    /// <summary>
    /// The handlers only ever store true, so nothing here clears the persisted flags.
    /// </summary>
    public void OnTutorialComplete(GameStateEntity entity) {
        userDataService.tutorialComplete = true;
    }

    public void OnTutorialCompleteTracked(GameStateEntity entity) {
        userDataService.tutorialCompleteTracked = true;
    }
}
