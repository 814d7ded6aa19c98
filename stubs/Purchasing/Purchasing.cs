// Stand-in for Unity IAP (UnityEngine.Purchasing): a store that answers unpaid. Initialisation
// succeeds on the next frame with every configured product available at a price; every purchase is
// declined (OnPurchaseFailed with PaymentDeclined on the next frame). Only a test's own call,
// UnityPurchasing.CompletePurchaseForTest, completes a purchase: the store then issues a receipt that
// the validator stand-in (Security.cs) accepts and hands it to ProcessPurchase. The store sheet is
// outside the app, so a purchase request prints one line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
    public enum ProductType { NonConsumable = 1 }

    public enum PurchaseProcessingResult { Complete = 0 }

    public enum PurchaseFailureReason { ProductUnavailable = 2, PaymentDeclined = 5 }

    public enum InitializationFailureReason { }

    public interface IPurchasingModule { }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            if (products.All(p => p.id != id)) products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; }
        public ProductDefinition(string id, ProductType type) { this.id = id; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; }
        public ProductMetadata(string localizedPriceString) { this.localizedPriceString = localizedPriceString; }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; }
        public bool availableToPurchase { get; internal set; }
        /// <summary>The receipt of the completed purchase, or null.</summary>
        public string receipt { get; internal set; }

        public Product(ProductDefinition definition, ProductMetadata metadata, string receipt = null)
        {
            this.definition = definition;
            this.metadata = metadata;
            this.receipt = receipt;
        }
    }

    public class ProductCollection
    {
        readonly Dictionary<string, Product> byId;
        internal ProductCollection(IEnumerable<Product> products) { byId = products.ToDictionary(p => p.definition.id); }
        public Product WithID(string id) => id != null && byId.TryGetValue(id, out var p) ? p : null;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension { }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public static class UnityPurchasing
    {
        /// <summary>What every product costs in the stand-in store.</summary>
        public const string Price = "$0.99";

        static Store current;
        static readonly Queue<Action> nextFrame = new Queue<Action>();
        /// <summary>Receipts the store has issued, by transaction id: (product id, app id). They stay valid for the process.</summary>
        static readonly Dictionary<string, (string product, string app)> issued = new Dictionary<string, (string, string)>();

        static UnityPurchasing()
        {
            Engine.AddTick(() => { for (int n = nextFrame.Count; n > 0; n--) Engine.Safe(nextFrame.Dequeue()); });
            Engine.AddReset(() => { current = null; nextFrame.Clear(); });
        }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = current = new Store(listener, builder.products);
            Later(store, () => listener.OnInitialized(store, store));
        }

        /// <summary>
        /// For tests only: completes the purchase of a product of the initialised store, as a paid
        /// purchase would. Returns what the game's ProcessPurchase answered.
        /// </summary>
        public static PurchaseProcessingResult CompletePurchaseForTest(string productId)
        {
            var product = current?.products.WithID(productId)
                ?? throw new InvalidOperationException("the store has no product " + productId);
            string transaction = "GPA." + (issued.Count + 1).ToString("D4");
            issued[transaction] = (productId, Application.identifier);
            product.receipt = JsonSerializer.Serialize(new Dictionary<string, string>
            {
                ["Store"] = "GooglePlay",
                ["TransactionID"] = transaction,
                ["Payload"] = JsonSerializer.Serialize(new Dictionary<string, string> { ["productId"] = productId, ["packageName"] = Application.identifier }),
            });
            current.owned.Add(product);
            return current.listener.ProcessPurchase(new PurchaseEventArgs(product));
        }

        /// <summary>The product and app of a receipt this store issued, or false.</summary>
        internal static bool Issued(string transaction, out string product, out string app)
        {
            if (transaction != null && issued.TryGetValue(transaction, out var r)) { (product, app) = r; return true; }
            product = app = null;
            return false;
        }

        static void Later(Store store, Action a) => nextFrame.Enqueue(() => { if (current == store) a(); });

        sealed class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            internal readonly IStoreListener listener;
            internal readonly List<Product> owned = new List<Product>();
            public ProductCollection products { get; }

            internal Store(IStoreListener listener, IEnumerable<ProductDefinition> definitions)
            {
                this.listener = listener;
                products = new ProductCollection(definitions.Select(d => new Product(d, new ProductMetadata(Price)) { availableToPurchase = true }));
            }

            public void InitiatePurchase(Product product)
            {
                var known = product == null ? null : products.WithID(product.definition.id);
                var reason = known == null ? PurchaseFailureReason.ProductUnavailable : PurchaseFailureReason.PaymentDeclined;
                Engine.Print("Store: purchase " + product?.definition.id + " failed: " + reason);
                Later(this, () => listener.OnPurchaseFailed(product, reason));
            }

            public T GetExtension<T>() where T : IStoreExtension => this is T t ? t : default;

            /// <summary>Hands the store's completed purchases to ProcessPurchase again, then reports success.</summary>
            public void RestoreTransactions(Action<bool> callback)
            {
                Later(this, () =>
                {
                    foreach (var p in owned.ToList()) listener.ProcessPurchase(new PurchaseEventArgs(p));
                    callback(true);
                });
            }
        }
    }
}
