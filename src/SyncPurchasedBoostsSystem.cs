/*
 * Loads the purchased boost count from user data on initialize, then writes every later change of
 * that count back to user data.
 */
using Entitas;

public sealed class SyncPurchasedBoostsSystem : IInitializeSystem, IPurchasedBoostsListener
{
    readonly Contexts _contexts;

    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public SyncPurchasedBoostsSystem(Contexts contexts)
    {
        _contexts = contexts;
    }

    public void Initialize()
    {
        // Set before the listener is added, so the initial load is not written back.
        _contexts.gameState.SetPurchasedBoosts(userDataService.purchasedBoosts);

        var entity = _contexts.gameState.CreateEntity();
        entity.AddPurchasedBoostsListener(this);
    }

    public void OnPurchasedBoosts(GameStateEntity entity, int value)
    {
        userDataService.purchasedBoosts = value;
    }
}
