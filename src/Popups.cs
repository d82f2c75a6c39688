/*
 * Popup and overlay views for a Unity UI. Most are built on AbstractPopup, which registers each
 * instance with the app's popup service on Awake and hides it unless startsHidden is overridden. A
 * show runs Show, which stores the completion callback and activates the object, then onShown once
 * the popup is visible, which wires the button listeners and fires the callback. A hide runs Hide,
 * which unhooks the listeners, then onHidden, which deactivates the object, fires the stored
 * callback and raises OnHidden. Each subclass decides whether onShown and onHidden run at once or
 * after a DOTween animation. The overlays outside AbstractPopup toggle themselves from listeners
 * added to new entities in the shared contexts, or from IAP purchase events.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;


public abstract class AbstractPopup : MonoBehaviour, IPopup
{
    /// <summary>
    /// Raised last in onHidden, after the object is deactivated and the hide callback has run.
    /// </summary>
    public event Action<IPopup> OnHidden;

    /// <summary>
    /// Stored by Show and consumed once by onShown. The base Show never calls onShown itself, so
    /// each subclass must call it, or this callback never fires.
    /// </summary>
    protected Action _onShowComplete;
    /// <summary>
    /// Stored by Hide and consumed once by onHidden, which subclasses call when their hide has
    /// finished.
    /// </summary>
    protected Action _onHideComplete;
    public abstract string id { get; }

    protected static PopupService popupService
    {
        get { return AppServices.popupService; }
    }

    protected virtual bool startsHidden
    {
        get { return true; }
    }


    /// <summary>
    /// Registers before deactivating, so the service knows the popup even though it starts
    /// inactive. Overrides must call base.Awake to keep that registration.
    /// </summary>
    public virtual void Awake()
    {
        popupService.Register(this);
        if (startsHidden)
            gameObject.SetActive(false);
    }

    public virtual void Start()
    {}

    public virtual void Show(Action onShowComplete)
    {
        _onShowComplete = onShowComplete;
        gameObject.SetActive(true);
    }

    protected virtual void onShown()
    {
        // The callback is cleared after it runs, so a second onShown without a new Show fires
        // nothing.
        if (_onShowComplete != null)
            _onShowComplete();
        _onShowComplete = null;
    }

    public virtual void Hide(Action onHideComplete)
    {
        _onHideComplete = onHideComplete;
    }

    protected virtual void onHidden()
    {
        // Deactivates before invoking the callbacks, so their handlers already see the popup as
        // hidden.
        gameObject.SetActive(false);
        if (_onHideComplete != null)
            _onHideComplete();
        _onHideComplete = null;
        if (OnHidden != null)
            OnHidden(this);
    }
}

public class AdErrorPopup : AbstractPopup
{
    public FlexibleUIButton closeButton;

    public override string id
    {
        get { return "AdError"; }
    }


    /// <summary>
    /// Shows at once with no animation, so onShown follows immediately.
    /// </summary>
    public override void Show(Action onShowComplete)
    {
        base.Show(onShowComplete);
        onShown();
    }

    protected override void onShown()
    {
        // The listener is added on show and removed in Hide, which keeps one registration per
        // visible period and ignores clicks while the popup is hidden.
        closeButton.onClick.AddListener(onCloseClicked);
        base.onShown();
    }

    public override void Hide(Action onHideComplete)
    {
        base.Hide(onHideComplete);
        closeButton.onClick.RemoveListener(onCloseClicked);
        onHidden();
    }

    /// <summary>
    /// Closing goes through the popup service rather than calling Hide directly.
    /// </summary>
    static void onCloseClicked()
    {
        popupService.Pop();
    }
}

/// <summary>
/// Same show and hide flow as AdErrorPopup; the two differ only in their id.
/// </summary>
public class AdUnavailablePopup : AbstractPopup
{
    public FlexibleUIButton closeButton;

    public override string id
    {
        get { return "AdUnavailable"; }
    }


    public override void Show(Action onShowComplete)
    {
        base.Show(onShowComplete);
        onShown();
    }

    protected override void onShown()
    {
        closeButton.onClick.AddListener(onCloseClicked);
        base.onShown();
    }

    public override void Hide(Action onHideComplete)
    {
        base.Hide(onHideComplete);
        closeButton.onClick.RemoveListener(onCloseClicked);
        onHidden();
    }

    static void onCloseClicked()
    {
        popupService.Pop();
    }
}

/// <summary>
/// Rotating spinner shown while the app context reports async loading.
/// </summary>
public class AsyncWaitingPopup : MonoBehaviour, IAsyncLoadingListener, IAsyncLoadingRemovedListener {
    public Transform sprite;
    public Vector3 rotation;

    void Awake()
    {
        // A new entity per instance carries both listeners, and the added and removed events
        // toggle the object.
        var lAppEntity = Contexts.sharedInstance.app.CreateEntity();
        lAppEntity.AddAsyncLoadingListener(this);
        lAppEntity.AddAsyncLoadingRemovedListener(this);
        // Starts hidden until the first async-loading event arrives.
        gameObject.SetActive(false);
    }

    public void OnAsyncLoading(AppEntity entity)
    {
        gameObject.SetActive(true);
    }

    public void OnAsyncLoadingRemoved(AppEntity entity)
    {
        gameObject.SetActive(false);
    }

    void Update() {
        // Multiplying by deltaTime turns rotation into an angular speed in degrees per second per
        // axis. For example, (0, 0, 90) makes a quarter turn each second.
        sprite.transform.Rotate(rotation * Time.deltaTime);
    }
}

/// <summary>
/// Shows itself on the first error event, and nothing in this class hides it again.
/// </summary>
public class ErrorOverlay : MonoBehaviour, IErrorListener
{
    public FlexibleText subtitle;


    void Awake()
    {
        Contexts.sharedInstance.app.CreateEntity().AddErrorListener(this);
        gameObject.SetActive(false);
    }

    public void OnError(AppEntity entity, string value)
    {
        if (!gameObject.activeSelf)
            gameObject.SetActive(true);
    }
}

/// <summary>
/// Consent dialog driven directly through RequestConsent rather than through the popup service. It
/// stores the choice as 1 for OK and 0 for close, then reports that value.
/// </summary>
public class GDPRPopup : MonoBehaviour
{
    public Button okButton;
    public Button closeButton;

    Action<int> _onConsent;


    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }


    /// <summary>
    /// Listeners are added here and removed in hide, so each request handles a single click.
    /// </summary>
    public void RequestConsent(Action<int> onConsent)
    {
        okButton.onClick.AddListener(onOkClicked);
        closeButton.onClick.AddListener(onCloseClicked);
        _onConsent = onConsent;
    }

    void onOkClicked()
    {
        userDataService.gdprConsent = 1;
        hide();
    }

    void onCloseClicked()
    {
        userDataService.gdprConsent = 0;
        hide();
    }

    void hide()
    {
        okButton.onClick.RemoveListener(onOkClicked);
        closeButton.onClick.RemoveListener(onCloseClicked);
        // Reads the value back from the service, so the callback receives the value just stored.
        // The stored callback must be non-null.
        _onConsent(userDataService.gdprConsent);
        gameObject.SetActive(false);
    }
}

/// <summary>
/// Animated level-up banner that pauses the game while it is open.
/// </summary>
public class LevelUpPopup : AbstractPopup
{
    public Button closeButton;
    public FlexibleBackground background;
    public Transform scaleContainer;
    public TextMeshProUGUI bannerText;
    public Image banner;
    public float fadeInDuration;
    public float scaleDuration;

    Contexts _contexts;


    static AdService adService
    {
        get { return AppServices.adService; }
    }

    static TapticFeedbackService tapticFeedbackService
    {
        get { return AppServices.tapticFeedbackService; }
    }

    static ThemeService themeService
    {
        get { return AppServices.themeService; }
    }

    public override string id
    {
        get { return "LevelUp"; }
    }


    public override void Awake()
    {
        base.Awake();
        _contexts = Contexts.sharedInstance;
    }

    public override void Show(Action onShowComplete)
    {
        base.Show(onShowComplete);
        // Makes the background fully transparent, then fades it to the alpha given by
        // background.alpha over fadeInDuration.
        var lColor = background.color;
        lColor.a = 0;
        background.color = lColor;
        lColor.a = background.alpha;
        DOTween.To(() => background.color, c => background.color = c, lColor, fadeInDuration).Play();

        scaleContainer.localScale = Vector3.zero;
        // The scale-in waits for the fade to finish, then overshoots through OutBack. onShown runs
        // only when the scale-in completes, so the close button is not live during the animation.
        scaleContainer.DOScale(Vector3.one, scaleDuration).SetEase(Ease.OutBack).SetDelay(fadeInDuration).OnComplete(onShown).Play();
        tapticFeedbackService.QueueNotification(NotificationFeedback.Success);
    }

    protected override void onShown()
    {
        // Time is frozen only after the show tweens have ended, so they play at normal speed.
        Time.timeScale = 0;
        _contexts.inputAction.CreatePauseGame(true);
        closeButton.onClick.AddListener(onCloseClicked);
        base.onShown();
    }

    public override void Hide(Action onHideComplete)
    {
        base.Hide(onHideComplete);
        closeButton.onClick.RemoveListener(onCloseClicked);
        // Time.timeScale returns to 1 before the closing tweens start, because DOTween tweens
        // without independent update follow scaled time and would not advance at a scale of 0.
        Time.timeScale = 1;
        _contexts.inputAction.CreateResumeGame();
        var lColor = background.color;
        lColor.a = 0;
        // The fade-out also uses scaleDuration so it ends together with the shrink, whose
        // completion calls onHidden.
        DOTween.To(() => background.color, c => background.color = c, lColor, scaleDuration).Play();
        scaleContainer.DOScale(Vector3.zero, scaleDuration).SetEase(Ease.InBack).OnComplete(onHidden).Play();
    }

    void onCloseClicked()
    {
        // Levels above 2 get a forced interstitial before the popup closes. For example, level 3
        // shows the ad and then pops, while level 2 pops at once.
        if (_contexts.gameState.xpLevel.value > 2)
    		adService.ForceShowInterstitial(() => popupService.Pop());
        else
            popupService.Pop();
    }

    /// <summary>
    /// Both the banner colour and its text come from the theme service for the given level.
    /// </summary>
    public void SetLevel(int level)
    {
        banner.color = themeService.GetLevelUpBannerColor(level);
        bannerText.text = themeService.GetBannerText(level);
    }
}

/// <summary>
/// Main menu that also decides when it appears: on app initialization, on game over and on a
/// non-silent pause.
/// </summary>
public class MainMenuPopup : AbstractPopup, IInitializedListener, IGamePausedListener, IGameOverListener
{
    public FlexibleUIButton playButton;
    public FlexibleUIButton settingsButton;
    public FlexibleUIButton noAdsButton;
    public FlexibleUIButton shopButton;
    public Button xpromoButton;

    Contexts _contexts;


    static IAPService iapService
    {
        get { return AppServices.iapService; }
    }

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }

    static AdService adService
    {
        get { return AppServices.adService; }
    }

    static TrackingService trackingService
    {
        get { return AppServices.trackingService; }
    }

    public override string id
    {
        get { return "MainMenu"; }
    }


    public override void Awake()
    {
        base.Awake();
        _contexts = Contexts.sharedInstance;
        // Each listener sits on its own new entity in the app or game-state context.
        _contexts.app.CreateEntity().AddInitializedListener(this);
        _contexts.gameState.CreateEntity().AddGamePausedListener(this);
        _contexts.gameState.CreateEntity().AddGameOverListener(this);
        iapService.OnPurchase += onPurchase;
    }

    void OnDestroy()
    {
        iapService.OnPurchase -= onPurchase;
    }

    public void OnInitialized(AppEntity entity)
    {
        // Before the tutorial is complete, the menu is skipped and play starts as if the play
        // button had been pressed.
        if (_contexts.gameState.isTutorialComplete)
            popupService.Push(id);
        else
            onPlayClicked();
    }

    public override void Show(Action onShowComplete)
    {
        base.Show(onShowComplete);
        // Every Show hides the no-ads button and shows the shop button, whatever the purchase
        // state.
        noAdsButton.gameObject.SetActive(false);
        shopButton.gameObject.SetActive(true);
        onShown();
    }

    protected override void onShown()
    {
        playButton.onClick.AddListener(onPlayClicked);
        settingsButton.onClick.AddListener(onSettingsClicked);
        noAdsButton.onClick.AddListener(onRemoveAdsButtonClicked);
        shopButton.onClick.AddListener(onShopButtonClicked);
        xpromoButton.onClick.AddListener(onXpromoClicked);
        base.onShown();
    }

    public override void Hide(Action onHideComplete)
    {
        base.Hide(onHideComplete);
        playButton.onClick.RemoveListener(onPlayClicked);
        settingsButton.onClick.RemoveListener(onSettingsClicked);
        noAdsButton.onClick.RemoveListener(onRemoveAdsButtonClicked);
        shopButton.onClick.RemoveListener(onShopButtonClicked);
        xpromoButton.onClick.RemoveListener(onXpromoClicked);
        onHidden();
    }

    void onPlayClicked()
    {
        // A paused round resumes: after an interstitial the menu is popped, then the countdown
        // flag is set and a resume action is created. The countdown popup in this file clears that
        // flag when its messages run out. Otherwise, the previous round is cleaned up once the pop
        // completes.
        if (_contexts.gameState.hasGamePaused) {
    		adService.ShowInterstitial(() => popupService.Pop(() => {
    		    _contexts.gameState.isResumeGameCountdown = true;
    		    _contexts.inputAction.CreateResumeGame();
    		}));
        } else {
            popupService.Pop(() => _contexts.inputAction.CreateCleanupPreviousRound());
        }
    }

    void onSettingsClicked()
    {
        popupService.Push("Settings");
    }

    void onRemoveAdsButtonClicked()
    {
        iapService.BuyProduct(NoAdsIAPProduct.productId);
    }

    void onShopButtonClicked()
    {
        popupService.Push("Shop");
    }

    void onXpromoClicked()
    {
        trackingService.TrackXpromo();
    }

    public void OnGameOver(GameStateEntity entity)
    {
        // Shows an interstitial first, then pushes the menu from its callback.
        adService.ShowInterstitial(() => popupService.Push(id));
    }

    public void OnGamePaused(GameStateEntity entity, bool silent)
    {
        // Silent pauses, pauses before the round has started and pauses during async loading do
        // not open the menu.
        if (!silent && _contexts.gameState.isRoundStarted && !_contexts.app.isAsyncLoading)
            popupService.Push(id);
    }

    void onPurchase(IIAPProduct product, bool success)
    {
    }
}

/// <summary>
/// Overlay shown while reachability is Offline and turned off for good after a successful no-ads
/// purchase.
/// </summary>
public class ReachabilityOverlay : MonoBehaviour, IReachabilityListener
{
    AppEntity _reachabilityListener;


    static IAPService iapService
    {
        get { return AppServices.iapService; }
    }

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }


    void Awake()
    {
        // The entity is kept so the listener can later be removed by destroying it.
        _reachabilityListener = Contexts.sharedInstance.app.CreateEntity();
        _reachabilityListener.AddReachabilityListener(this);
        iapService.OnPurchase += onPurchase;
        gameObject.SetActive(false);
        // Covers a reachability set before this overlay existed, which raises no event.
        var lApp = Contexts.sharedInstance.app;
        if (lApp.hasReachability)
            OnReachability(lApp.reachabilityEntity, lApp.reachability.value);
    }

    void OnDestroy()
    {
        iapService.OnPurchase -= onPurchase;
    }

    public void OnReachability(AppEntity entity, Reachability value)
    {
        // Any value other than Offline hides the overlay.
        gameObject.SetActive(value == Reachability.Offline);
    }

    void onPurchase(IIAPProduct product, bool success)
    {
        // Destroying the listener entity stops later reachability events from reactivating the
        // overlay. The null check makes repeat purchases harmless.
        if (product is NoAdsIAPProduct && success) {
            gameObject.SetActive(false);
            if (_reachabilityListener != null)
                _reachabilityListener.Destroy();
            _reachabilityListener = null;
        }
    }
}

/// <summary>
/// Shows a sequence of timer messages when the resume countdown starts, then clears the countdown
/// flag.
/// </summary>
public class ResumeGameCountownPopup : MonoBehaviour, IResumeGameCountdownListener
{
    public float interval = 1f;
    public FlexibleText timerIndicator;
    public string[] timerMessages;

    Contexts _contexts;


    static ThemeService themeService
    {
        get { return AppServices.themeService; }
    }


    void Awake()
    {
        _contexts = Contexts.sharedInstance;
        _contexts.gameState.CreateEntity().AddResumeGameCountdownListener(this);
        timerIndicator.gameObject.SetActive(false);
    }

	public void OnResumeGameCountdown(GameStateEntity entity)
    {
        timerIndicator.gameObject.SetActive(true);
        StartCoroutine("startCountdown");
    }

    IEnumerator startCountdown()
    {
        int currentMessageIndex = 0;
        // Each message stays up for interval seconds. With three messages and an interval of 1,
        // the flag is cleared about 3 seconds after the start; with an empty array it is cleared
        // at once.
        while (currentMessageIndex < timerMessages.Length) 
        {
            string timerMessage = timerMessages[currentMessageIndex++];
            animateTimerIndicator(timerMessage);
            yield return new WaitForSeconds(interval);
        }
        // Clearing the flag ends the countdown state that the main menu's play handler set.
        _contexts.gameState.isResumeGameCountdown = false;
    }

    void animateTimerIndicator(string message)
    {
        timerIndicator.gameObject.SetActive(true);
        timerIndicator.text = message;
        // The text takes the theme's text colour, fades in over 20% of interval, holds for 60% and
        // fades out over the last 20%. With an interval of 1, that is 0.2 s, 0.6 s and 0.2 s.
        Color colorOrigin = themeService.currentTheme.uiTextColor;
        Color targetColor = colorOrigin;
        targetColor.a = 0f;
        timerIndicator.color = targetColor;
        Sequence sequence = DOTween.Sequence();
        sequence.Append(DOTween.To(() => timerIndicator.color, c => timerIndicator.color = c, colorOrigin, interval * 0.2f))
            .AppendInterval(interval * 0.6f).Append(DOTween.To(() => timerIndicator.color, c => timerIndicator.color = c, targetColor, interval * 0.2f));
        sequence.Play();
        timerIndicator.transform.localScale = Vector3.zero;
        // At the same time the text grows from zero to full size over the whole interval, then
        // deactivates, ready for the next message.
        timerIndicator.transform.DOScale(Vector3.one, interval).OnComplete(() => timerIndicator.gameObject.SetActive(false)).Play();
    }
}

/// <summary>
/// Settings screen for theme, sound, rating and the no-ads purchase.
/// </summary>
public class SettingsPopup : AbstractPopup
{
    public FlexibleUIButton themeButton;
    public FlexibleUIButton soundButton;
    public Switch soundSwitch;
    public FlexibleUIButton restorePurchasesButton;
    public FlexibleUIButton rateButton;
    public FlexibleUIButton noAdsButton;
    public FlexibleUIButton closeButton;


    static IAPService iapService
    {
        get { return AppServices.iapService; }
    }

    static UserDataService userDataService
    {
        get { return AppServices.userDataService; }
    }

    static TrackingService trackingService
    {
        get { return AppServices.trackingService; }
    }

    static ConfigService configService
    {
        get { return AppServices.configService; }
    }

    static AudioService audioService
    {
        get { return GameServices.audioService; }
    }

    public override string id
    {
        get { return "Settings"; }
    }


    public override void Awake()
    {
        base.Awake();
        // The restore-purchases button is hidden on Awake, and nothing in this class shows it
        // again.
        restorePurchasesButton.gameObject.SetActive(false);
        iapService.OnPurchase += onPurchase;
    }

    void OnDestroy()
    {
        iapService.OnPurchase -= onPurchase;
    }

    public override void Show(Action onShowComplete)
    {
        base.Show(onShowComplete);
        updateSoundButton();
        // The no-ads button is offered only to users without the no-ads flag.
        noAdsButton.gameObject.SetActive(!userDataService.noAds);
        onShown();
    }

    protected override void onShown()
    {
        themeButton.onClick.AddListener(onThemeButtonClicked);
        soundButton.onClick.AddListener(onSoundButtonClicked);
        restorePurchasesButton.onClick.AddListener(onRestorePurchasesButtonClicked);
        rateButton.onClick.AddListener(onRateButtonClicked);
        noAdsButton.onClick.AddListener(onRemoveAdsButtonClicked);
        closeButton.onClick.AddListener(onCloseButtonClicked);
        base.onShown();
    }

    public override void Hide(Action onHideComplete)
    {
        base.Hide(onHideComplete);
        themeButton.onClick.RemoveListener(onThemeButtonClicked);
        soundButton.onClick.RemoveListener(onSoundButtonClicked);
        restorePurchasesButton.onClick.RemoveListener(onRestorePurchasesButtonClicked);
        rateButton.onClick.RemoveListener(onRateButtonClicked);
        noAdsButton.onClick.RemoveListener(onRemoveAdsButtonClicked);
        closeButton.onClick.RemoveListener(onCloseButtonClicked);
        onHidden();
    }

    void onThemeButtonClicked()
    {
        popupService.Push("Themes");
    }

    void onSoundButtonClicked()
    {
        // Toggles the stored sound flag and keeps the mute state as its opposite.
        userDataService.sound = !userDataService.sound;
        audioService.mute = !userDataService.sound;
        updateSoundButton();
    }

    void onRestorePurchasesButtonClicked()
    {
        iapService.RestorePurchases();
    }

    void onRateButtonClicked()
    {
        trackingService.TrackRate();
        // Opens the store page using the app id from the services config, after tracking the rate
        // event.
        Application.OpenURL("market://details?id=" + configService.servicesConfig.googlePlayAppId);
    }

    void onRemoveAdsButtonClicked()
    {
        iapService.BuyProduct(NoAdsIAPProduct.productId);
    }

    void onCloseButtonClicked()
    {
        popupService.Pop();
    }

    void updateSoundButton()
    {
        soundSwitch.SetEnabled(userDataService.sound);
    }

    void onPurchase(IIAPProduct product, bool success)
    {
        // A successful no-ads purchase hides the button; a failed one shows it.
        if (product is NoAdsIAPProduct)
            noAdsButton.gameObject.SetActive(!success);
    }
}

/// <summary>
/// Theme picker whose radio sprites follow the current theme, even while the picker is closed.
/// </summary>
public class ThemePopup : AbstractPopup
{
    public Button closeButton;
    public Sprite radioChecked;
    public Sprite radioUnchecked;


    static ThemeService themeService
    {
        get { return AppServices.themeService; }
    }

    public override string id
    {
        get { return "Themes"; }
    }


    public override void Awake()
    {
        base.Awake();
        applyTheme(themeService.currentTheme);
        // Subscribing in Awake rather than on show keeps the radios in sync when the theme changes
        // while the popup is inactive. OnDestroy unsubscribes.
        themeService.OnThemeChanged += applyTheme;
    }

    void OnDestroy()
    {
        themeService.OnThemeChanged -= applyTheme;
    }

    void applyTheme(ITheme theme)
    {
        // Passing true includes inactive previews, so hidden ones are updated as well.
        var lPreviews = GetComponentsInChildren<ThemePreview>(true);
        // Casting both sides to object forces a reference comparison, so only the preview holding
        // the same theme instance gets the checked sprite.
        foreach (var lPreview in lPreviews)
            lPreview.radio.sprite = (object)lPreview.theme == (object)theme ? radioChecked : radioUnchecked;
    }

    public override void Show(Action onShowComplete)
    {
        base.Show(onShowComplete);
        onShown();
    }

    protected override void onShown()
    {
        closeButton.onClick.AddListener(onCloseClicked);
        base.onShown();
    }

    public override void Hide(Action onHideComplete)
    {
        base.Hide(onHideComplete);
        closeButton.onClick.RemoveListener(onCloseClicked);
        onHidden();
    }

    static void onCloseClicked()
    {
        popupService.Pop();
    }
}
