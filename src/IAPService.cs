/*
 * Wraps Unity IAP: purchase and restore requests first pass through a lazy initialize step, which
 * registers every configured product with the store on first use and runs the request once the
 * store reports success or failure. The service is the store's listener, so purchase results
 * arrive in ProcessPurchase or OnPurchaseFailed, which activate the product, send tracking data
 * and raise OnPurchase. The app context's isAsyncLoading flag is set while initialization, a
 * purchase or an Apple restore is in flight and cleared when the store answers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;

public class IAPService : IStoreListener
{
    /// <summary>
    /// success is true only after ProcessPurchase recognizes the product; product is null when the
    /// store reports an unknown id.
    /// </summary>
    public delegate void OnPurchaseDelegate(IIAPProduct product, bool success);

    public event OnPurchaseDelegate OnPurchase;

    private readonly DesperateDevs.Logging.Logger _logger = DesperateDevs.Logging.fabl.GetLogger(typeof(IAPService).FullName);
    private readonly Contexts _contexts;
    /// <summary>
    /// Products keyed by id; ToDictionary in the constructor throws if two products share an id.
    /// </summary>
    private readonly Dictionary<string,IIAPProduct> _iapProducts;
    private readonly TrackingService _trackingService;

    private IStoreController _storeController;
    private IExtensionProvider _storeExtensionProvider;
    private bool _isInitialized;
    /// <summary>
    /// Holds one continuation only; a second request made before the store answers replaces the
    /// first one.
    /// </summary>
    private System.Action _onInitialized;

    public IAPService(Contexts contexts, IIAPProduct[] iapProducts, TrackingService trackingService)
    {
        _contexts = contexts;
        _iapProducts = iapProducts.ToDictionary(p => p.id);
        _trackingService = trackingService;
    }

    /// <summary>
    /// Passes out the store controller and extension provider once initialization ends; if it
    /// failed, onComplete receives null for both.
    /// </summary>
    public void GetStoreController(System.Action<IStoreController,IExtensionProvider> onComplete)
    {
        initialize(() =>
        {
            onComplete(_storeController, _storeExtensionProvider);
        });
    }

    public void BuyProduct(string productId)
    {
        initialize(() =>
        {
            // The indexer throws KeyNotFoundException for an id not among the configured products.
            IIAPProduct iapProduct = _iapProducts[productId];

            // Checked again because this continuation also runs after OnInitializeFailed.
            if (_isInitialized)
            {
                _logger.Debug("BuyProduct: " + iapProduct.id);

                Product product = _storeController.products.WithID(iapProduct.id);

                if (product != null && product.availableToPurchase)
                {
                    // Cleared later in ProcessPurchase or OnPurchaseFailed when the store reports
                    // the outcome.
                    _contexts.app.isAsyncLoading = true;

                    _logger.Debug("Purchasing product asychronously: " + product.definition.id);
                    _storeController.InitiatePurchase(product);
                }
                else
                {
                    _logger.Debug($"{nameof(BuyProduct)} failed. Not purchasing product, either is not found or is not available for purchase");
                    OnPurchase?.Invoke(iapProduct, false);
                }
            }
            else
            {
                _logger.Debug("[NOT INITIALIZED] BuyProduct: " + iapProduct.id);
                OnPurchase?.Invoke(iapProduct, false);
            }
        });
    }

    public void RestorePurchases()
    {
        initialize(() =>
        {
            if (_isInitialized)
            {
                _logger.Debug("RestorePurchases");

                // only required on Apple platforms
                if (Application.platform == RuntimePlatform.IPhonePlayer ||
                    Application.platform == RuntimePlatform.OSXPlayer)
                {
                    // Restore goes through the Apple extension; any restored purchases are
                    // delivered to ProcessPurchase like new ones.
                    var apple = _storeExtensionProvider.GetExtension<IAppleExtensions>();

                    _contexts.app.isAsyncLoading = true;

                    apple.RestoreTransactions((result) =>
                    {
                        _logger
                            .Debug("RestorePurchases continuing: " + result +
                                   ". If no further messages, no purchases available to restore.");

                        _contexts.app.isAsyncLoading = false;
                    });
                }
                else
                {
                    _logger.Debug("Restore purchases failed. Not supported on this platform. Current = " + Application.platform);
                }
            }
            else
            {
                _logger.Debug("[NOT INITIALIZED] RestorePurchases");
            }
        });
    }

    private void initialize(System.Action onInitialized)
    {
        // Once initialized, the continuation runs at once and synchronously.
        if (_isInitialized)
        {
            onInitialized();
        }
        else
        {
            _onInitialized = onInitialized;
            _contexts.app.isAsyncLoading = true;

            ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            foreach (IIAPProduct product in _iapProducts.Values)
            {
                _logger.Debug($"Registering product {product.id}, {product.type}");
                builder.AddProduct(product.id, product.type);
            }

            // Asynchronous; the store later calls OnInitialized or OnInitializeFailed on this
            // listener.
            UnityPurchasing.Initialize(this, builder);
        }

    }

    public void OnInitialized(IStoreController storeController, IExtensionProvider storeExtensionProvider)
    {
        _logger.Debug("OnInitialized");

        _storeController = storeController;
        _storeExtensionProvider = storeExtensionProvider;

        _contexts.app.isAsyncLoading = false;

        // Set before invoking the continuation so its _isInitialized check takes the success
        // branch.
        _isInitialized = true;
        _onInitialized();
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        _logger.Debug("OnInitializeFailed: " + error);

        _contexts.app.isAsyncLoading = false;

        // The continuation still runs so the waiting request can report its own failure, e.g.
        // BuyProduct raising OnPurchase with false.
        _isInitialized = false;
        _onInitialized();
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        string productId = args.purchasedProduct.definition.id;

        if (_iapProducts.TryGetValue(productId, out IIAPProduct iapProduct))
        {
            _logger.Debug(
                string.Format("{0}: PASS. Product: '{1}'", nameof(ProcessPurchase), productId));

            // Activation and tracking run before OnPurchase listeners are notified.
            iapProduct.Activate();

            track(args);

            OnPurchase?.Invoke(iapProduct, true);
        }
        else
        {
            _logger.Debug(
                string.Format("{0}: FAIL. Unrecognized product: '{1}'", nameof(ProcessPurchase), productId));

            OnPurchase?.Invoke(null, false);
        }

        _contexts.app.isAsyncLoading = false;
        // return Complete because we don't have to listen to purchases after an app restart.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        string productId = product.definition.id;

        _logger
            .Debug(
                string.Format("{0}: Product: '{1}', Reason: {2}", nameof(OnPurchaseFailed), productId, failureReason));

        // TryGetValue leaves iapProduct null for an unknown id, so listeners may receive null
        // here.
        _iapProducts.TryGetValue(productId, out var iapProduct);

        OnPurchase?.Invoke(iapProduct, false);

        _contexts.app.isAsyncLoading = false;
    }

    private void track(PurchaseEventArgs args)
    {
        // Errors reading product metadata or in the tracking call are logged and swallowed, so
        // ProcessPurchase still raises OnPurchase and returns Complete.
        try
        {
            string productID = args.purchasedProduct.definition.id;
            string isoCurrencyCode = args.purchasedProduct.metadata.isoCurrencyCode;
            // Quantity is 0 when the product defines no payout; a payout quantity of 2.7 is
            // truncated to 2 by the cast.
            int quantity = args.purchasedProduct.definition.payout != null ? (int) args.purchasedProduct.definition.payout.quantity : 0;
            double currencyAmount = (double)args.purchasedProduct.metadata.localizedPrice;
            string receipt = args.purchasedProduct.receipt;
            string transactionID = args.purchasedProduct.transactionID;


            _trackingService
                .TrackPurchase(productID, isoCurrencyCode, quantity, currencyAmount, transactionID, receipt);

        }
        catch (System.Exception e)
        {
            Debug.LogException(e);
        }
    }
}
