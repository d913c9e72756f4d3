// Stand-in for the Unity IAP package's store (UnityPurchasing, ConfigurationBuilder, StandardPurchasingModule;
// billing not available here): a plain stand-in that answers unpaid. Initialization succeeds on the next frame
// with the products the builder was given ("n/a" prices); every purchase fails on the next frame
// (PurchasingUnavailable) unless a test called StandInStore.AllowNextPurchase(); restore restores nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule : IPurchasingModule
    {
        static readonly StandardPurchasingModule _instance = new StandardPurchasingModule();
        public static StandardPurchasingModule Instance() { return _instance; }
    }

    public class ConfigurationBuilder
    {
        readonly List<ProductDefinition> _products = new List<ProductDefinition>();
        ConfigurationBuilder() { }
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }
        public HashSet<ProductDefinition> products { get { return new HashSet<ProductDefinition>(_products); } }
        internal ProductDefinition[] definitions { get { return _products.ToArray(); } }
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            if (_products.All(p => p.id != id)) _products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var definitions = builder.definitions;
            StandInStore.Log("Initialize(" + definitions.Length + " products)");
            StandInEngine.NextFrame(() =>
            {
                if (definitions.Length == 0) { listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable); return; }
                var products = definitions.Select(d => new Product(d, new ProductMetadata("n/a", d.id, string.Empty, string.Empty, 0m))).ToArray();
                var store = new StandInStore(listener, new ProductCollection(products));
                listener.OnInitialized(store, store);
            });
        }
    }

    /// <summary>The stand-in store: controller and extensions in one. It takes no payment.</summary>
    public class StandInStore : IStoreController, IExtensionProvider, IAppleExtensions, IGooglePlayStoreExtensions
    {
        static bool _allowNextPurchase;

        /// <summary>For tests only; nothing in the game or the host calls it. The next InitiatePurchase
        /// succeeds: ProcessPurchase is called with that product instead of OnPurchaseFailed.</summary>
        public static void AllowNextPurchase() { _allowNextPurchase = true; }

        internal static void Log(string message) { Console.WriteLine("[UnityPurchasing] " + message); }

        readonly IStoreListener _listener;
        readonly List<Product> _pending = new List<Product>();

        internal StandInStore(IStoreListener listener, ProductCollection products) { _listener = listener; this.products = products; }

        public ProductCollection products { get; private set; }

        public void InitiatePurchase(string productId)
        {
            var product = products.WithID(productId);
            if (product == null) Log("unknown product id " + productId);
            InitiatePurchase(product);
        }

        public void InitiatePurchase(Product product)
        {
            Log("InitiatePurchase(" + (product == null ? "null" : product.definition.id) + ")");
            if (product == null || !products.all.Contains(product))
            {
                StandInEngine.NextFrame(() => _listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable));
                return;
            }
            if (!_allowNextPurchase)
            {
                StandInEngine.NextFrame(() => _listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable));
                return;
            }
            _allowNextPurchase = false;
            StandInEngine.NextFrame(() =>
            {
                product.transactionID = Guid.NewGuid().ToString("N");
                product.receipt = "{\"Store\":\"fake\",\"TransactionID\":\"" + product.transactionID + "\",\"Payload\":\"stand-in\"}";
                if (_listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Pending) _pending.Add(product);
            });
        }

        public void ConfirmPendingPurchase(Product product)
        {
            Log("ConfirmPendingPurchase(" + (product == null ? "null" : product.definition.id) + ")");
            _pending.Remove(product);
        }

        public T GetExtension<T>() where T : IStoreExtension { return this is T extension ? extension : default(T); }

        /// <summary>Nothing was ever paid for, so nothing is restored; the callback reports the restore finished.</summary>
        public void RestoreTransactions(Action<bool> callback)
        {
            Log("RestoreTransactions(): nothing to restore");
            StandInEngine.NextFrame(() => callback?.Invoke(true));
        }
    }
}
