// Stand-in for Unity IAP (UnityEngine.Purchasing): no store unless a test switches one on; then purchases are approved or fail as told.
using System;
using System.Collections.Generic;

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

    public enum PurchaseFailureReason
    {
        UserCancelled
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable
    }

    public interface IPurchasingModule
    {
    }

    public interface IStoreExtension
    {
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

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

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<Product> products = new List<Product>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        /// <summary>
        /// The product type is ignored, as Instance above ignores its modules.
        /// </summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new Product(id));
            return this;
        }
    }

    public class PayoutDefinition
    {
        public double quantity { get; }
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }
        public string storeSpecificId { get; internal set; }
        public PayoutDefinition payout { get; }
    }

    public class ProductMetadata
    {
        /// <summary>
        /// Fixed price and currency for every product; the real metadata comes from the store.
        /// </summary>
        public string localizedPriceString { get; } = "$0.99";
        public string isoCurrencyCode { get; } = "USD";
        public decimal localizedPrice { get; } = 0.99m;
    }

    public class Product
    {
        internal Product(string id)
        {
            definition = new ProductDefinition { id = id, storeSpecificId = id };
            transactionID = "T-" + Guid.NewGuid().ToString("N");
            // The receipt always names GooglePlay with an empty signature, whatever the platform;
            // real receipts come from the store.
            receipt = "{\"Store\":\"GooglePlay\",\"TransactionID\":\"" + transactionID + "\",\"Payload\":\"{\\\"json\\\":\\\"{}\\\",\\\"signature\\\":\\\"\\\"}\"}";
        }

        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; } = new ProductMetadata();
        public bool availableToPurchase { get; } = true;
        public string receipt { get; }
        public string transactionID { get; }
    }

    public class ProductCollection
    {
        readonly List<Product> _products;

        internal ProductCollection(List<Product> products)
        {
            _products = products;
        }

        public Product WithID(string id)
        {
            return _products.Find(p => p.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product product)
        {
            purchasedProduct = product;
        }

        public Product purchasedProduct { get; }
    }

    public static class UnityPurchasing
    {
        // Stand-in only: a test's own switches; off by default (no store, no approved purchase).
        public static bool storeAvailable;
        public static bool approvePurchases;

        public static void Reset()
        {
            storeAvailable = false;
            approvePurchases = false;
        }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            // A store answers later, so the answer comes on the next frame.
            DesperateDevs.Unity.CoroutineRunner.Run(answer(listener, builder));
        }

        static System.Collections.IEnumerator answer(IStoreListener listener, ConfigurationBuilder builder)
        {
            yield return null;
            if (storeAvailable)
            {
                var store = new Store(listener, builder.products);
                listener.OnInitialized(store, store);
            }
            else
            {
                listener.OnInitializeFailed(InitializationFailureReason.PurchasingUnavailable);
            }
        }

        class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            readonly IStoreListener _listener;

            public Store(IStoreListener listener, List<Product> products)
            {
                _listener = listener;
                this.products = new ProductCollection(products);
            }

            public ProductCollection products { get; }

            public void InitiatePurchase(Product product)
            {
                // ProcessPurchase's result is ignored and a refusal is always UserCancelled; Unity
                // IAP keeps a Pending purchase open until it is confirmed and reports other
                // failure reasons too.
                if (approvePurchases)
                {
                    _listener.ProcessPurchase(new PurchaseEventArgs(product));
                }
                else
                {
                    _listener.OnPurchaseFailed(product, PurchaseFailureReason.UserCancelled);
                }
            }

            public T GetExtension<T>() where T : IStoreExtension
            {
                return (T)(object)this;
            }

            public void RestoreTransactions(Action<bool> callback)
            {
                // Reports success without replaying any purchase; the real extension passes
                // restored purchases to ProcessPurchase.
                callback(true);
            }
        }
    }
}
