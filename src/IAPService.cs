using System;
using System.Collections.Generic;
using DesperateDevs.Logging;
using UnityEngine.Purchasing;

/// <summary>
/// Sells the game's products through Unity IAP. A successful purchase activates the matching
/// product and then raises OnPurchase with true; a failed one raises OnPurchase with false. The app
/// shows its loading state while a purchase or restore is in progress.
/// </summary>
public class IAPService : IAsyncService, IStoreListener {

    public event Action<IIAPProduct, bool> OnPurchase;

    readonly Contexts _contexts;
    readonly IIAPProduct[] _products;
    readonly TrackingService _trackingService;
    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(IAPService).FullName);
    readonly List<Action<IStoreController, IExtensionProvider>> _storeControllerRequests = new List<Action<IStoreController, IExtensionProvider>>();

    Action<IAsyncService> _onInitialized;
    IStoreController _storeController;
    IExtensionProvider _extensionProvider;
    bool _storeAnswered;

    public IAPService(Contexts contexts, IIAPProduct[] products, TrackingService trackingService) {
        _contexts = contexts;
        _products = products;
        _trackingService = trackingService;
    }

    /// <summary>
    /// Reports once the store has answered, whether or not it is available.
    /// </summary>
    public void Initialize(Action<IAsyncService> onInitialized) {
        _onInitialized = onInitialized;
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (var product in _products) {
            builder.AddProduct(product.id, product.type);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Hands back the store once it has answered, or nulls when it is unavailable.
    /// </summary>
    public void GetStoreController(Action<IStoreController, IExtensionProvider> onStoreController) {
        if (_storeAnswered) {
            onStoreController(_storeController, _extensionProvider);
        } else {
            _storeControllerRequests.Add(onStoreController);
        }
    }

    public void BuyProduct(string productId) {
        if (_storeController == null) {
            _logger.Warn("BuyProduct " + productId + ": store unavailable");
            OnPurchase?.Invoke(findProduct(productId), false);
            return;
        }
        _contexts.app.isAsyncLoading = true;
        _storeController.InitiatePurchase(productId);
    }

    /// <summary>
    /// Restored products arrive through ProcessPurchase like new purchases.
    /// </summary>
    public void RestorePurchases() {
        if (_extensionProvider == null) {
            _logger.Warn("RestorePurchases: store unavailable");
            return;
        }
        _contexts.app.isAsyncLoading = true;
        _extensionProvider.GetExtension<IAppleExtensions>().RestoreTransactions(result => {
            _contexts.app.isAsyncLoading = false;
            _logger.Debug("RestorePurchases: " + result);
        });
    }

    #region IStoreListener

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
        _storeController = controller;
        _extensionProvider = extensions;
        onStoreAnswered();
    }

    public void OnInitializeFailed(InitializationFailureReason error) {
        _logger.Warn("OnInitializeFailed: " + error);
        onStoreAnswered();
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchaseEvent) {
        _contexts.app.isAsyncLoading = false;
        var product = findProduct(purchaseEvent.purchasedProduct.definition.id);
        if (product != null) {
            product.Activate();
            OnPurchase?.Invoke(product, true);
        }
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
        _contexts.app.isAsyncLoading = false;
        _logger.Warn("OnPurchaseFailed: " + failureReason);
        OnPurchase?.Invoke(product == null ? null : findProduct(product.definition.id), false);
    }

    #endregion

    void onStoreAnswered() {
        _storeAnswered = true;
        foreach (var request in _storeControllerRequests) {
            request(_storeController, _extensionProvider);
        }
        _storeControllerRequests.Clear();
        _onInitialized?.Invoke(this);
        _onInitialized = null;
    }

    IIAPProduct findProduct(string productId) {
        return Array.Find(_products, product => product.id == productId);
    }
}
