/*
 * Restores the unlocked and info-seen flags from user data at start. One listener entity then
 * persists each flag as it becomes set, only ever writing true.
 */
using Entitas;

public sealed class SyncShuffleBoostSystem : IInitializeSystem, IShuffleBoostUnlockedListener, IShuffleBoostInfoSeenListener
{
    readonly Contexts _contexts;

    public SyncShuffleBoostSystem(Contexts contexts)
    {
        _contexts = contexts;
    }

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }

    public void Initialize()
    {
        _contexts.gameState.isShuffleBoostUnlocked = userDataService.shuffleBoostUnlocked;
        _contexts.gameState.isShuffleBoostInfoSeen = userDataService.shuffleBoostInfoSeen;

        GameStateEntity e = _contexts.gameState.CreateEntity();
        e.AddShuffleBoostUnlockedListener(this);
        e.AddShuffleBoostInfoSeenListener(this);
    }

    public void OnShuffleBoostUnlocked(GameStateEntity entity)
    {
        userDataService.shuffleBoostUnlocked = true;
    }

    public void OnShuffleBoostInfoSeen(GameStateEntity entity)
    {
        userDataService.shuffleBoostInfoSeen = true;
    }
}
