// Stands in for Unity IAP (UnityEngine.Purchasing): a store that lists the products it is given, with no price, and answers every purchase as not paid.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }

    public enum PurchaseProcessingResult
    {
        Complete,
        Pending
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable,
        NoProductsAvailable,
        AppNotKnown
    }

    public enum PurchaseFailureReason
    {
        UserCancelled,
        PaymentDeclined
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
        public ProductType type { get; internal set; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; internal set; }
        public string isoCurrencyCode { get; internal set; }
        public decimal localizedPrice { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }
        public ProductMetadata metadata { get; internal set; }
        public bool availableToPurchase { get; internal set; }
        public string receipt { get; internal set; }
        public string transactionID { get; internal set; }
        public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }
    }

    public class ProductCollection
    {
        public Product[] all { get; internal set; }

        public Product WithID(string id)
        {
            return Array.Find(all, p => p.definition.id == id);
        }

        /// <summary>Store ids are the product ids here.</summary>
        public Product WithStoreSpecificID(string id)
        {
            return WithID(id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
    }

    public interface IGooglePlayConfiguration
    {
        void SetPublicKey(string key);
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
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        internal readonly GooglePlayConfiguration googlePlay = new GooglePlayConfiguration();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public T Configure<T>()
        {
            return googlePlay is T configuration ? configuration : default(T);
        }

        /// <summary>A product id given twice is listed once.</summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            if (!products.Exists(p => p.id == id))
            {
                products.Add(new ProductDefinition { id = id, type = type });
            }
            return this;
        }
    }

    internal class GooglePlayConfiguration : IGooglePlayConfiguration
    {
        internal string publicKey;

        public void SetPublicKey(string key)
        {
            publicKey = key;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>A second later (the time the store takes to connect) the listener gets
        /// OnInitialized with every product of the builder on sale, or OnInitializeFailed when the
        /// builder has none.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var controller = new StoreStandIn.Controller(listener, builder);
            StoreStandIn.Later(() =>
            {
                if (controller.products.all.Length == 0)
                {
                    listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                    return;
                }
                StoreStandIn.stores.Add(controller);
                listener.OnInitialized(controller, controller);
            }, 1f);
        }
    }

    /// <summary>
    /// The store behind the stand-in. No payment can be made: every purchase the game starts fails
    /// on the next frame with PaymentDeclined. Only a test completes a purchase, by calling
    /// CompletePurchaseForTest.
    /// </summary>
    public static class StoreStandIn
    {
        public const string CurrencyCode = "USD";

        /// <summary>Every product id the game asked to buy, in order.</summary>
        public static readonly List<string> Asked = new List<string>();

        internal static readonly List<Controller> stores = new List<Controller>();
        static readonly List<KeyValuePair<float, Action>> pending = new List<KeyValuePair<float, Action>>();
        static Runner runner;

        /// <summary>
        /// Test hook: reports a paid purchase of productId, with the given store receipt, to the
        /// listener of the store the product was last asked for from (else the last store that lists
        /// it), and answers what that listener's ProcessPurchase returned. Nothing in the game calls it.
        /// </summary>
        public static PurchaseProcessingResult CompletePurchaseForTest(string productId, string receiptJson)
        {
            Controller store = stores.FindLast(s => s.lastAskedFor == productId) ?? stores.FindLast(s => s.products.WithID(productId) != null);
            if (store == null)
            {
                throw new InvalidOperationException("No initialized store lists " + productId);
            }
            Product product = store.products.WithID(productId);
            product.receipt = receiptJson;
            product.transactionID = TransactionIdOf(receiptJson);
            store.lastAskedFor = null;
            return store.listener.ProcessPurchase(new PurchaseEventArgs(product));
        }

        static string TransactionIdOf(string receiptJson)
        {
            try
            {
                var id = JObject.Parse(receiptJson)["TransactionID"];
                if (id != null)
                {
                    return id.ToString();
                }
            }
            catch (Exception)
            {
            }
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>Runs action at the store's first update that comes seconds or more after this call.</summary>
        internal static void Later(Action action, float seconds = 0f)
        {
            if (runner == null)
            {
                // a new engine run: what the last one still awaited is dropped with it
                pending.Clear();
                var go = new GameObject("[Store]");
                Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<Runner>();
            }
            pending.Add(new KeyValuePair<float, Action>(Time.time + seconds, action));
        }

        internal class Runner : MonoBehaviour
        {
            void Update()
            {
                var due = pending.FindAll(p => p.Key <= Time.time);
                pending.RemoveAll(p => p.Key <= Time.time);
                foreach (var p in due)
                {
                    p.Value();
                }
            }
        }

        internal class Controller : IStoreController, IExtensionProvider
        {
            internal readonly IStoreListener listener;
            internal string lastAskedFor;

            public ProductCollection products { get; private set; }

            internal Controller(IStoreListener listener, ConfigurationBuilder builder)
            {
                this.listener = listener;
                products = new ProductCollection
                {
                    all = builder.products.ConvertAll(d => new Product
                    {
                        definition = d,
                        // no price is given to this store: each product is listed with an empty one
                        metadata = new ProductMetadata { localizedPriceString = string.Empty, isoCurrencyCode = CurrencyCode },
                        availableToPurchase = true
                    }).ToArray()
                };
            }

            public void InitiatePurchase(Product product)
            {
                lastAskedFor = product.definition.id;
                Asked.Add(lastAskedFor);
                Later(() => listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined));
            }
        }
    }
}
