/*
 * Loads the stored achievement kind into game state at start and writes every later change back to
 * user data. This instance is registered on its own entity as an any-target listener, so every
 * achievements-type event reaches OnAchievementsType.
 */
using Entitas;

public sealed class SyncAchievementsSystem : IInitializeSystem, IAchievementsTypeListener {
    readonly Contexts _contexts;
    
    public SyncAchievementsSystem(Contexts contexts) {
        _contexts = contexts;
    }

    static UserDataService userDataService { get { return AppServices.userDataService; } }
    
    public void Initialize() {
        _contexts.gameState.SetAchievementsType(userDataService.achievementType);

        var gameStateEntity = _contexts.gameState.CreateEntity();
        gameStateEntity.AddAchievementsTypeListener(this);
    }

    public void OnAchievementsType(GameStateEntity entity, string value) {
        userDataService.achievementType = value;
    }
}
