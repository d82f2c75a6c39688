/*
 * Drives a boost button's on-screen state from game-state events: a lock overlay that drains as XP
 * events accumulate, an unlock transition, a cooldown fill, a ready pulse and sound, and info and
 * no-ads popups. Awake creates a listener entity in the game-state context and registers this
 * component for XP, cooldown and purchased-boost events. Subclasses supply the unlock threshold,
 * the boost action, the cooldown filter and the info-seen rules, and call unlock(). Ready feedback
 * runs through onBoostReady, which is reached either from a finished cooldown or from unlock.
 */
using System;
using DG.Tweening;
using Entitas;
using UnityEngine;
using UnityEngine.UI;

public abstract class AbstractBoostButton : MonoBehaviour, ITotalXpEventsListener, ICooldownListener, IPurchasedBoostsListener
{
    /// <summary>
    /// Resolved through GameServices on every access rather than cached in a field.
    /// </summary>
    private static AudioService audioService => GameServices.audioService;

    /// <summary>
    /// Raised just before the info or no-ads popup is activated; OnInfoHidden is raised when the
    /// player clicks either popup away, but HideInfo does not raise it.
    /// </summary>
    public event Action OnInfoShow;
    public event Action OnInfoHidden;
    public Image icon;
    /// <summary>
    /// Sprite pairs follow the purchased boost count: the plain sprites when it is zero, the paid
    /// sprites otherwise.
    /// </summary>
    public Sprite iconSprite;
    public Sprite iconPaidSprite;
    public Image cooldownImage;
    public Sprite cooldownSprite;
    public Sprite cooldownPaidSprite;
    public Image lockBackground;
    public Image lockImage;
    public Button boostButton;
    public Button info;
    public Button noAds;
    public AudioClip readySound;
    
    protected Contexts _contexts;
    /// <summary>
    /// Entity that carries this button's listener components; subclasses add further listeners to
    /// it after calling base.Awake.
    /// </summary>
    protected GameStateEntity _listener;
    /// <summary>
    /// Set by unlock and never cleared here; it gates the lock-fill and sprite-swap handlers.
    /// </summary>
    private bool _unlocked;

    /// <summary>
    /// Total XP events needed to unlock; it is the divisor of the lock-fill ratio.
    /// </summary>
    protected abstract int unlocksAt();
    protected abstract void activateBoost();
    /// <summary>
    /// Cooldown events from every entity this button listens on reach OnCooldown, so this picks the
    /// ones that belong to this boost.
    /// </summary>
    protected abstract bool filterCooldown(GameStateEntity entity);
    protected abstract bool shouldShowInfo();
    protected abstract void onInfoShown();
    
    
    protected virtual void Awake()
    {
        _contexts = Contexts.sharedInstance;
        _listener = _contexts.gameState.CreateEntity();
        _listener.AddTotalXpEventsListener(this);
        _listener.AddCooldownListener(this);
        _listener.AddPurchasedBoostsListener(this);
        boostButton.onClick.AddListener(onButtonClicked);
        info.onClick.AddListener(onInfoClicked);
        noAds.onClick.AddListener(onNoAdsClicked);
        // The icon stays hidden and the cooldown fill empty until unlock shows them.
        icon.gameObject.SetActive(false);
        cooldownImage.fillAmount = 0;
        noAds.gameObject.SetActive(false);
    }

    public void OnTotalXpEvents(GameStateEntity entity, int value)
    {
        if (!_unlocked)
        {
            // The float cast avoids integer division, which would give 0 until the threshold.
            // Example: unlocksAt 20 and value 5 give ratio 0.25 and a fill of 0.75; from value 20
            // on, Max clamps the fill to 0.
            var ratio = (float) value / unlocksAt();
            lockBackground.fillAmount = Math.Max(0, 1 - ratio);
        }
    }

    public void OnCooldown(GameStateEntity entity, int value, int startValue, bool autoDestroy)
    {
        // Example: value 15 of startValue 30 sets the fill to 0.5; when value reaches 0 the ready
        // feedback runs.
        var ratio = (float) value / startValue;
        
        if (filterCooldown(entity))
        {
            cooldownImage.fillAmount = ratio;
            if (ratio <= 0f)
            {
                onBoostReady();
            }
        }
    }

    public void OnPurchasedBoosts(GameStateEntity entity, int value)
    {
        // Purchase events before unlock are ignored; unlock reads the current count itself, so no
        // change is lost.
        if (_unlocked)
        {
            icon.sprite = value == 0 ? iconSprite : iconPaidSprite;
            cooldownImage.sprite = value == 0 ? cooldownSprite : cooldownPaidSprite;
        }
    }

    public void HideInfo()
    {
        info.gameObject.SetActive(false);
        noAds.gameObject.SetActive(false);
    }

    private void onButtonClicked()
    {
        // Hides the popups, triggers the boost, then stops the ready pulse.
        HideInfo();
        activateBoost();
        // DOKill stops the endless pulse started in animateIconReady; the scale is reset because
        // killing leaves the icon at whatever size the loop had reached.
        icon.transform.DOKill();
        icon.transform.localScale = Vector3.one;
    }

    private void onInfoClicked()
    {
        info.gameObject.SetActive(false);
        OnInfoHidden?.Invoke();
    }
    
    private void onNoAdsClicked()
    {
        noAds.gameObject.SetActive(false);
        OnInfoHidden?.Invoke();
    }

    protected void unlock()
    {
        _unlocked = true;
        icon.gameObject.SetActive(true);
        // Uses the same sprite choice as OnPurchasedBoosts, read directly because earlier purchase
        // events were skipped while locked.
        icon.sprite = _contexts.gameState.purchasedBoosts.value == 0 ? iconSprite : iconPaidSprite;
        cooldownImage.sprite = _contexts.gameState.purchasedBoosts.value == 0 ? cooldownSprite : cooldownPaidSprite;
        lockBackground.fillAmount = 0;
        lockBackground.gameObject.SetActive(false);
        // During a round the lock animates away; otherwise it is removed at once.
        if (_contexts.gameState.isRoundStarted)
        {
            float unlockAnimationDuration = 0.4f;
            // The lock doubles in size and fades to clear over 0.4 s, while the icon fades from
            // alpha 0 back to its color over 0.8 s; ready feedback fires when the icon fade
            // completes.
            lockImage.transform.DOScale(new Vector3(2, 2, 1), unlockAnimationDuration).Play();
            DOTween.To(() => lockImage.color, c => lockImage.color = c, Color.clear, unlockAnimationDuration).Play();
            // Both copies are taken before alpha is changed, so fullIconColor keeps the original
            // alpha.
            var transparentIconColor = icon.color;
            var fullIconColor = icon.color;
            transparentIconColor.a = 0;
            icon.color = transparentIconColor;
            DOTween
                .To(() => icon.color, c => icon.color = c, fullIconColor, unlockAnimationDuration * 2)
                .OnComplete(() =>
                {
                    lockImage.gameObject.SetActive(false);
                    onBoostReady();
                }).Play();
        }
        else
        {
            lockImage.gameObject.SetActive(false);
            onBoostReady();
        }
    }

    /// <summary>
    /// Shows the no-ads popup and the pulse, but not the ready sound, because onBoostReady is not
    /// called.
    /// </summary>
    protected void showNoAdsAvailable()
    {
        OnInfoShow?.Invoke();
        noAds.gameObject.SetActive(true);
        animateIconReady();
    }

    private void onBoostReady()
    {
        cooldownImage.fillAmount = 0;
        // The sound is queued only while a round is started, so an unlock outside a round stays
        // silent.
        if (_contexts.gameState.isRoundStarted)
        {
            audioService.QueueAudio(readySound.Wrap(), 1f);
        }
        showInfo();
        animateIconReady();
    }

    private void animateIconReady()
    {
        // Loops of -1 repeat forever, swinging the scale between its current value and 1.1 every
        // 0.7 s until onButtonClicked kills the tween.
        icon.transform.DOScale(new Vector3(1.1f, 1.1f, 1), 0.7f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutSine).Play();
    }

    private void showInfo()
    {
        // onInfoShown runs after the popup is activated, so a subclass can record that the info
        // was seen.
        if (shouldShowInfo())
        {
            OnInfoShow?.Invoke();
            info.gameObject.SetActive(true);
            onInfoShown();
        }
    }
}
