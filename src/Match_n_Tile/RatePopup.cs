/*
 * Popup asking the player to rate the app. Show fades the background in and then scales the
 * content in; when the scale finishes, onShown pauses time and input and wires the three buttons.
 * Hide unwires the buttons, restores time and input, and animates the popup out. Rate now opens
 * the store page. Both rate now and no thanks record that the player answered. Remind later and no
 * thanks show an interstitial before the popup closes.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Match_n_Tile {

    public class RatePopup : AbstractPopup {
        public Button rateNowButton;
        public Button remindLaterButton;
        public Button noThanksButton;

        public FlexibleBackground background;
        public Transform scaleContainer;
        
        public float fadeInDuration;
        public float scaleDuration;

        Contexts _contexts;

        static AdService adService => AppServices.adService;
        static TapticFeedbackService tapticFeedbackService => AppServices.tapticFeedbackService;
        static UserDataService userDataService => AppServices.userDataService;
        static ConfigService configService => AppServices.configService;
        
        public override string id => "Rate";

        public override void Awake()
        {
            base.Awake();
            _contexts = Contexts.sharedInstance;
        }

        public override void Show(Action onShowComplete)
        {
            base.Show(onShowComplete);

            // The fade starts fully transparent and tweens to the background's configured alpha.
            // Color is a struct, so changing the local copy after assigning it leaves the
            // background untouched.
            Color color = background.color;
            color.a = 0;
            background.color = color;
            color.a = background.alpha;

            DOTween.To(() => background.color, c => background.color = c, color, fadeInDuration).Play();
            
            scaleContainer.localScale = Vector3.zero;
            // The delay equal to the fade duration makes the scale start only after the background
            // has faded in.
            scaleContainer.DOScale(Vector3.one, scaleDuration)
                .SetEase(Ease.OutBack)
                .SetDelay(fadeInDuration)
                .OnComplete(onShown)
                .Play();

            tapticFeedbackService.QueueNotification(NotificationFeedback.Success);
        }

        protected override void onShown()
        {
            // A time scale of zero stops scaled-time updates while the popup is open; Hide sets it
            // back to 1.
            Time.timeScale = 0;
            
            _contexts.inputAction.CreatePauseGame(true);
            rateNowButton.onClick.AddListener(onRateNowClicked);
            remindLaterButton.onClick.AddListener(onRemindLaterClicked);
            noThanksButton.onClick.AddListener(onNoThanksClicked);
            
            base.onShown();
        }

        public override void Hide(Action onHideComplete)
        {
            base.Hide(onHideComplete);
            
            // Listeners are removed before the hide animation, so the buttons do nothing while the
            // popup animates out.
            rateNowButton.onClick.RemoveAllListeners();
            remindLaterButton.onClick.RemoveAllListeners();
            noThanksButton.onClick.RemoveAllListeners();

            Time.timeScale = 1;
            _contexts.inputAction.CreateResumeGame();

            Color color = background.color;
            color.a = 0;
            DOTween.To(() => background.color, c => background.color = c, color, scaleDuration).Play();

            scaleContainer.DOScale(Vector3.zero, scaleDuration)
                .SetEase(Ease.InBack)
                .OnComplete(onHidden)
                .Play();
        }

        private void onRateNowClicked() {
            Application.OpenURL($"market://details?id={configService.servicesConfig.googlePlayAppId}");
            userDataService.rate = true;
            
            popupService.Pop();
        }

        private void onRemindLaterClicked() {
            // The popup closes only when the interstitial callback runs.
            adService.ForceShowInterstitial(() => { popupService.Pop(); });
        }

        private void onNoThanksClicked() {
            userDataService.rate = true;
            
            adService.ForceShowInterstitial(() => { popupService.Pop(); });
        }
    }
}
