// Stand-in for Unity IAP (UnityEngine.Purchasing): a billing stand-in. Initialising succeeds with the
// products added; every purchase fails as unpaid, unless a test itself sets StandInStore.NextPurchasePaid.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    /// <summary>The test's switch: the next purchase is paid (consumed by that purchase). Nothing in the game sets it.</summary>
    public static class StandInStore
    {
        public static bool NextPurchasePaid;
    }

    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelledPurchase, PaymentDeclined, DuplicateTransaction, Unknown }

    public class ProductDefinition
    {
        public string id { get; private set; }
        public ProductType type { get; private set; }

        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public bool availableToPurchase { get; private set; }

        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
            // Every product is always purchasable in this stub; in Unity IAP this comes from the
            // store's product data.
            availableToPurchase = true;
        }
    }

    public class ProductCollection
    {
        readonly List<Product> all;

        internal ProductCollection(List<Product> all)
        {
            this.all = all;
        }

        public Product WithID(string id)
        {
            return all.FirstOrDefault(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        internal PurchaseEventArgs(Product product)
        {
            purchasedProduct = product;
        }
    }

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

    public class StandardPurchasingModule
    {
        static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

        public static StandardPurchasingModule Instance()
        {
            return instance;
        }
    }

    public class ConfigurationBuilder
    {
        public HashSet<ProductDefinition> products { get; private set; }

        ConfigurationBuilder()
        {
            products = new HashSet<ProductDefinition>();
        }

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            // The module is ignored in this stub, whereas in Unity IAP it decides which store the
            // products are set up for.
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new StandInController(listener, builder.products.Select(d => new Product(d)).ToList());
            // The listener is told at once, inside Initialize, in this stub; Unity IAP reports
            // initialisation later, asynchronously.
            listener.OnInitialized(store, store);
        }
    }

    /// <summary>The store: purchases fail as unpaid (PaymentDeclined) unless StandInStore.NextPurchasePaid is set.</summary>
    class StandInController : IStoreController, IExtensionProvider
    {
        readonly IStoreListener listener;

        public ProductCollection products { get; private set; }

        public StandInController(IStoreListener listener, List<Product> all)
        {
            this.listener = listener;
            products = new ProductCollection(all);
        }

        public void InitiatePurchase(Product product)
        {
            if (StandInStore.NextPurchasePaid)
            {
                StandInStore.NextPurchasePaid = false;
                // The value ProcessPurchase returns is ignored in this stub, so Pending has no
                // effect, whereas Unity IAP keeps a pending purchase until it is confirmed.
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }
            else
            {
                System.Console.WriteLine("[store] " + product.definition.id + ": not paid");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }
    }
}
