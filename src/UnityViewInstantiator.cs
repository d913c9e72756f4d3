using UnityEngine;

/// <summary>
/// Instantiates the named prefab from the asset service and returns its view component.
/// </summary>
public class UnityViewInstantiator : IViewInstantiator {

    static AssetService assetService { get { return GameServices.assetService; } }

    public IView Instantiate(string assetName) {
        var gameObject = Object.Instantiate(assetService.GetAsset<GameObject>(assetName));
        var view = gameObject.GetComponent<IView>();
        view.assetName = assetName;
        return view;
    }
}
