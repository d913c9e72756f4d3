/// <summary>
/// Listens for the Asset component on any game entity, instantiates the view of that name and
/// links it to the entity.
/// </summary>
public class ViewService : IAssetListener {

    readonly Contexts _contexts;
    readonly IViewInstantiator _viewInstantiator;

    public ViewService(Contexts contexts, IViewInstantiator viewInstantiator) {
        _contexts = contexts;
        _viewInstantiator = viewInstantiator;
        _contexts.game.CreateEntity().AddAssetListener(this);
    }

    public void OnAsset(GameEntity entity, string value) {
        _viewInstantiator.Instantiate(value).Link(entity, _contexts.game);
    }
}
