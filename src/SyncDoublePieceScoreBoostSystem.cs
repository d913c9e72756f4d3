/*
 * Mirrors the double piece score boost's unlocked and info-seen flags between saved user data and
 * game state. On initialize it loads both flags, then registers a listener entity so that later
 * raises are written back. The handlers only ever write true.
 */
using Entitas;

public sealed class SyncDoublePieceScoreBoostSystem : IInitializeSystem, IDoublePieceScoreBoostUnlockedListener,
    IDoublePieceScoreBoostInfoSeenListener
{
    readonly Contexts _contexts;

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public SyncDoublePieceScoreBoostSystem(Contexts contexts)
    {
        _contexts = contexts;
    }

    public void Initialize()
    {
        // Loaded before the listeners are added, so loading a true value does not trigger a write
        // back.
        _contexts.gameState.isDoublePieceScoreBoostUnlocked = userDataService.doublePieceScoreBoostUnlocked;
        _contexts.gameState.isDoublePieceScoreBoostInfoSeen = userDataService.doublePieceScoreBoostInfoSeen;

        var entity = _contexts.gameState.CreateEntity();
        entity.AddDoublePieceScoreBoostUnlockedListener(this);
        entity.AddDoublePieceScoreBoostInfoSeenListener(this);
    }

    public void OnDoublePieceScoreBoostUnlocked(GameStateEntity entity)
    {
        userDataService.doublePieceScoreBoostUnlocked = true;
    }

    public void OnDoublePieceScoreBoostInfoSeen(GameStateEntity entity)
    {
        userDataService.doublePieceScoreBoostInfoSeen = true;
    }
}
