/*
 * Loads the persisted activated-boost count at start, then saves every later change back to user
 * data.
 */
using Entitas;

public sealed class SyncActivatedBoostsSystem : IInitializeSystem, IActivatedBoostsListener
{
    readonly Contexts _contexts;

    public SyncActivatedBoostsSystem(Contexts contexts)
    {
        _contexts = contexts;
    }

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }

    public void Initialize()
    {
        // Creates the unique counter that the shuffle command later increments.
        _contexts.gameState.SetActivatedBoosts(userDataService.activatedBoosts);

        _contexts.gameState.CreateEntity().AddActivatedBoostsListener(this);
    }

    public void OnActivatedBoosts(GameStateEntity entity, int value)
    {
        userDataService.activatedBoosts = value;
    }
}
