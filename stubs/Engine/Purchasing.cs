// Stand-in for the Unity engine (part: UnityEngine.Purchasing, the Unity IAP billing service), written for this
// project; it draws nothing.
// A billing service that initializes with the products it is given, priced as its console lists them in
// data/store_prices.json beside the program by the last part of the product id (a product not listed there is
// not sold), and answers every purchase
// unpaid (OnPurchaseFailed, PaymentDeclined) unless a test sets StandardPurchasingModule.TestPays. Answers come
// on the next frame, as a store's do.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule { }
    public interface IStoreConfiguration { }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete }
    public enum InitializationFailureReason { NoProductsAvailable = 1 }
    public enum PurchaseFailureReason
    {
        ProductUnavailable = 2, PaymentDeclined = 5
    }

    public interface IStoreExtension { }
    public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> callback); }
    public interface IGooglePlayConfiguration : IStoreConfiguration { void SetPublicKey(string key); }

    public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public class ProductDefinition
    {
        public string id { get; }
        public string storeSpecificId { get; }
        public ProductDefinition(string id) { this.id = id; storeSpecificId = id; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; }
        public ProductMetadata(string priceString) { localizedPriceString = priceString; }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; }
        /// <summary>
        /// Always true in this stub, whereas Unity IAP reports false for a product the store did
        /// not return; here such a product never gets a Product at all.
        /// </summary>
        public bool availableToPurchase => true;
        internal Product(ProductDefinition definition, ProductMetadata metadata) { this.definition = definition; this.metadata = metadata; }
    }

    public class ProductCollection
    {
        readonly Product[] items;
        internal ProductCollection(Product[] items) { this.items = items; }
        /// <summary>
        /// A product missing from the price table is left out of the collection, so WithID gives
        /// null for it in this stub, whereas Unity IAP keeps every configured product and marks an
        /// unavailable one with availableToPurchase false.
        /// </summary>
        public Product WithID(string id) => items.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static bool TestPays;   // test-only: purchases are paid (ProcessPurchase) instead of declined

        static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
        public static StandardPurchasingModule Instance() => instance;
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id));
            return this;
        }

        public T Configure<T>() where T : IStoreConfiguration => (T)(object)new Store(null, null);
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var prices = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "store_prices.json")));
            string Key(ProductDefinition d) => d.id.Substring(d.id.LastIndexOf('.') + 1);
            var products = builder.products.Where(d => prices.ContainsKey(Key(d)))
                .Select(d => new Product(d, new ProductMetadata(prices[Key(d)]))).ToArray();
            var store = new Store(listener, new ProductCollection(products));
            EngineHost.Post(() =>
            {
                if (products.Length == 0) listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                else listener.OnInitialized(store, store);
            });
        }
    }

    sealed class Store : IStoreController, IExtensionProvider, IAppleExtensions, IGooglePlayConfiguration
    {
        readonly IStoreListener listener;
        public ProductCollection products { get; }

        public Store(IStoreListener listener, ProductCollection products) { this.listener = listener; this.products = products; }

        public void InitiatePurchase(Product product)
        {
            EngineHost.Post(() =>
            {
                if (product == null) listener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable);
                else if (!StandardPurchasingModule.TestPays) listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                else listener.ProcessPurchase(new PurchaseEventArgs(product));
            });
        }

        public T GetExtension<T>() where T : IStoreExtension => (T)(object)this;
        /// <summary>
        /// The callback always gets false here, which Unity IAP's Apple extension uses to signal a
        /// failed restore; there, a restore that succeeds with nothing to restore gives true.
        /// </summary>
        public void RestoreTransactions(Action<bool> callback) => EngineHost.Post(() => callback(false));   // nothing to restore
        public void SetPublicKey(string key) { }   // no receipt is checked, so the key is not needed
    }
}
