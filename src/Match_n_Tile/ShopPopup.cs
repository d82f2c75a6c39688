/*
 * Shop popup offering three boosts and an ad-removal purchase through the in-app purchase service.
 * Show hides the no-ads button once it is owned. It also sets an app-wide loading flag while
 * asking for the store controller, then fills prices from it or shows n/a. The buttons are wired
 * straight away in onShown and unwired in Hide. The purchase subscription lasts from Awake to
 * OnDestroy and hides the no-ads button after a successful no-ads purchase.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

namespace Match_n_Tile {
    public class ShopPopup : AbstractPopup {
        public Button closeButton;
    
        public PurchaseButton boostButton1;
        public PurchaseButton boostButton2;
        public PurchaseButton boostButton3;

        public PurchaseButton noAdsButton;
    
        Contexts _contexts;

        static IAPService iapService => AppServices.iapService;
        static UserDataService userDataService => AppServices.userDataService;

        public override string id => "Shop";
    
        public override void Awake() {
            base.Awake();
            _contexts = Contexts.sharedInstance;
            
            iapService.OnPurchase += onPurchase;
        }

        void OnDestroy() {
            iapService.OnPurchase -= onPurchase;
        }
    
        public override void Show(Action onShowComplete) {
            base.Show(onShowComplete);
            noAdsButton.gameObject.SetActive(!userDataService.noAds);
            
            _contexts.app.isAsyncLoading = true;

            // The loading flag is cleared first, so it goes off whether or not a controller came
            // back.
            iapService.GetStoreController((controller, provider) => {
                _contexts.app.isAsyncLoading = false;
                
                if ( controller != null ) {
                    boostButton1.priceLabel.text = controller.products.WithID(Boost1BoostIapProduct.productId).metadata.localizedPriceString;
                    boostButton2.priceLabel.text = controller.products.WithID(Boost2BoostIapProduct.productId).metadata.localizedPriceString;
                    boostButton3.priceLabel.text = controller.products.WithID(Boost3BoostIapProduct.productId).metadata.localizedPriceString;
                    noAdsButton.priceLabel.text = controller.products.WithID(NoAdsIAPProduct.productId).metadata.localizedPriceString;
                }
                else {
                    boostButton1.priceLabel.text = "n/a";
                    boostButton2.priceLabel.text = "n/a";
                    boostButton3.priceLabel.text = "n/a";
                    noAdsButton.priceLabel.text = "n/a";
                }
            });

            onShown();
        }
        
        protected override void onShown()
        {
            // Anonymous lambdas cannot be removed one by one, which is why Hide clears all
            // listeners on these buttons.
            boostButton1.button.onClick.AddListener(() => {
                iapService.BuyProduct(Boost1BoostIapProduct.productId);
            });
            
            boostButton2.button.onClick.AddListener(() => {
                iapService.BuyProduct(Boost2BoostIapProduct.productId);
            });
            
            boostButton3.button.onClick.AddListener(() => {
                iapService.BuyProduct(Boost3BoostIapProduct.productId);
            });
            
            noAdsButton.button.onClick.AddListener(() => {
                iapService.BuyProduct(NoAdsIAPProduct.productId);
            });
            
            closeButton.onClick.AddListener(onCloseClicked);
            
            base.onShown();
        }

        public override void Hide(Action onHideComplete)
        {
            base.Hide(onHideComplete);

            boostButton1.button.onClick.RemoveAllListeners();
            boostButton2.button.onClick.RemoveAllListeners();
            boostButton3.button.onClick.RemoveAllListeners();
            
            noAdsButton.button.onClick.RemoveAllListeners();
            
            // Only this listener is removed from the close button, because onCloseClicked is a
            // named method.
            closeButton.onClick.RemoveListener(onCloseClicked);
            
            // Hidden is signalled at once, because this popup has no hide animation.
            onHidden();
        }

        private void onPurchase(IIAPProduct product, bool success) {
            if (product is NoAdsIAPProduct) {
                // A failed no-ads purchase keeps the button visible.
                noAdsButton.gameObject.SetActive(!success);
            }
        }

        private static void onCloseClicked() {
            popupService.Pop();
        }
	}

    /// <summary>
    /// Pairs a Unity button with the label that shows its price.
    /// </summary>
    public class PurchaseButton : MonoBehaviour {
        public Button button;
        public FlexibleText priceLabel;
    }
}
