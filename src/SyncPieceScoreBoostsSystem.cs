/*
 * Mirrors the piece score boost's unlocked flag, boost level and info-seen flag between saved user
 * data and game state. On initialize it loads all three, then registers listeners so that later
 * changes are written back. The flag handlers only write true, while the level handler stores each
 * new value.
 */
using Entitas;

public sealed class SyncPieceScoreBoostsSystem : IInitializeSystem, IPieceScoreBoostUnlockedListener,
    IPieceScoreBoostsListener, IPieceScoreBoostInfoSeenListener
{
    readonly Contexts _contexts;

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public SyncPieceScoreBoostsSystem(Contexts contexts)
    {
        _contexts = contexts;
    }

    public void Initialize()
    {
        _contexts.gameState.isPieceScoreBoostUnlocked = userDataService.pieceScoreBoostUnlocked;
        // Set creates the unique level component from the stored count, before any listener
        // exists.
        _contexts.gameState.SetPieceScoreBoosts(userDataService.pieceScoreBoosts);
        _contexts.gameState.isPieceScoreBoostInfoSeen = userDataService.pieceScoreBoostInfoSeen;

        var entity = _contexts.gameState.CreateEntity();
        entity.AddPieceScoreBoostUnlockedListener(this);
        entity.AddPieceScoreBoostsListener(this);
        entity.AddPieceScoreBoostInfoSeenListener(this);
    }

    public void OnPieceScoreBoostUnlocked(GameStateEntity entity)
    {
        userDataService.pieceScoreBoostUnlocked = true;
    }

    public void OnPieceScoreBoosts(GameStateEntity entity, int value)
    {
        userDataService.pieceScoreBoosts = value;
    }

    public void OnPieceScoreBoostInfoSeen(GameStateEntity entity)
    {
        userDataService.pieceScoreBoostInfoSeen = true;
    }
}
