// A stand-in for Unity IAP, a billing service: a store that answers unpaid unless a test's own
// call sets StoreStandIn.approvesPurchases. It charges nothing and reaches no store.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Unlike Unity IAP, which reports initialization later, Initialize calls OnInitialized before
    /// it returns, and a purchase runs ProcessPurchase inside InitiatePurchase. Receipts live in
    /// one static set keyed by product id, so hasReceipt stays true across later Initialize calls
    /// until Clear empties it and resets approvesPurchases.
    /// </summary>
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
    }

    public interface IPurchasingModule
    {
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition { id = id, storeSpecificId = id, type = type });
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id;
        public string storeSpecificId;
        public ProductType type;
    }

    public class Product
    {
        public ProductDefinition definition;
        public bool availableToPurchase = true;
        public bool hasReceipt { get { return StoreStandIn.receipts.Contains(definition.id); } }
    }

    public class ProductCollection
    {
        internal List<Product> all;

        public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StoreStandIn store = new StoreStandIn(listener, builder);
            listener.OnInitialized(store, store);
        }
    }

    public class StoreStandIn : IStoreController, IExtensionProvider
    {
        /// <summary>False: every purchase fails as unpaid. Only a test sets it.</summary>
        public static bool approvesPurchases;
        internal static readonly HashSet<string> receipts = new HashSet<string>();
        readonly IStoreListener listener;

        internal StoreStandIn(IStoreListener listener, ConfigurationBuilder builder)
        {
            this.listener = listener;
            products = new ProductCollection { all = builder.products.Select(d => new Product { definition = d }).ToList() };
        }

        public ProductCollection products { get; }

        public void InitiatePurchase(Product product)
        {
            if (!approvesPurchases)
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }
            listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            receipts.Add(product.definition.id);
        }

        internal static void Clear()
        {
            approvesPurchases = false;
            receipts.Clear();
        }
    }
}
