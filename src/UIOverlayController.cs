/*
 * Drives the in-game HUD. It listens for game-state events, writes the score, multiplier and
 * purchased-boost labels, and shows or hides the pause, boost and shop controls. Round start makes
 * it visible and pulls the current values by calling its own handlers with a null entity, which
 * updates labels without animation or particles. Pausing hides the controls unless the pause is
 * silent, and resuming shows them. The shop buttons pause the game, push the Shop popup and resume
 * once it is hidden.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIOverlayController : MonoBehaviour, IRoundStartedListener,
    IGamePausedListener, IGamePausedRemovedListener, IScoreListener,
    IScoreMultiplierListener, IScoreMultiplierBoostsListener,
    ITutorialCompleteListener, IPurchasedBoostsListener,
    IShuffleBoostUnlockedListener
{
    public FlexibleText scoreLabel;
    public FlexibleText scoreMultiplierLabel;
    public FlexibleText moveMultiplierLabel;
    public Vector3 scoreMultiplierLabelPunchScale;
    public float scoreMultiplierLabelPunchDuration;
    public int scoreMultiplierLabelPunchVibrato;
    public float scoreMultiplierLabelPunchelasticity;
    public GameObject scoreMultiplierParticleSystem;
    public Button pauseButton;
    public GameObject boostButtons;
    public ShuffleBoostButton shuffleBoostButton;
    public ScoreMultiplierBoostButton scoreMultiplierBoostButton;
    public PieceScoreBoostButton pieceScoreBoostButton;
    public FlexibleText purchasedBoostLabel;
    public Button shopButton;
    public Button invisibleShopButton;

    Contexts _contexts;
    Tweener _scoreMultiplierLabelScaleTween;
    Sequence _scoreMultiplierLabelColorTween;

    static PopupService popupService
    {
        get { return AppServices.popupService; }
    }

    void Awake()
    {
        _contexts = Contexts.sharedInstance;
        // One game-state entity carries every listener this controller registers.
        var entity = _contexts.gameState.CreateEntity();
        entity.AddRoundStartedListener(this);
        entity.AddGamePausedListener(this);
        entity.AddGamePausedRemovedListener(this);
        entity.AddScoreListener(this);
        entity.AddScoreMultiplierListener(this);
        entity.AddScoreMultiplierBoostsListener(this);
        entity.AddTutorialCompleteListener(this);
        entity.AddPurchasedBoostsListener(this);
        entity.AddShuffleBoostUnlockedListener(this);

        moveMultiplierLabel.gameObject.SetActive(false);
        setupButtons();

        // The object starts inactive until round start; hideUI then resets the child controls so
        // that showUI decides what appears later.
        gameObject.SetActive(false);
        hideUI();
    }

    public void OnRoundStarted(GameStateEntity entity)
    {
        gameObject.SetActive(true);
        // A null entity marks these calls as refreshes, which OnScoreMultiplier uses to skip its
        // punch, flash and particles.
        OnScore(null, _contexts.gameState.score.value);
        OnScoreMultiplier(null, _contexts.gameState.scoreMultiplier.value);
        OnPurchasedBoosts(null, _contexts.gameState.purchasedBoosts.value);
        showUI();
    }

    public void OnGamePaused(GameStateEntity entity, bool silent)
    {
        if (!silent)
        {
            hideUI();
        }
    }

    public void OnGamePausedRemoved(GameStateEntity entity)
    {
        showUI();
    }

    public void OnScore(GameStateEntity entity, System.Numerics.BigInteger value)
    {
        scoreLabel.text = value.ToBigNumberStringBase10(true);
    }

    public void OnScoreMultiplier(GameStateEntity entity, int value)
    {
        // The displayed value includes boosts: for example, a multiplier of 3 with 2 boosts shows
        // x5.
        value += _contexts.gameState.scoreMultiplierBoosts.value;
        scoreMultiplierLabel.text = "x" + value;

        // Any running punch is killed and the scale reset to one, so repeated changes do not stack
        // scaling.
        if (_scoreMultiplierLabelScaleTween != null)
        {
            _scoreMultiplierLabelScaleTween.Kill();
        }
        scoreMultiplierLabel.transform.localScale = Vector3.one;

        if (entity == null)
        {
            return;
        }

        // A total of zero gets no punch or color flash, though particles can still spawn below.
        if (value != 0)
        {
            _scoreMultiplierLabelScaleTween = scoreMultiplierLabel.transform
                .DOPunchScale(scoreMultiplierLabelPunchScale,
                              scoreMultiplierLabelPunchDuration,
                              scoreMultiplierLabelPunchVibrato,
                              scoreMultiplierLabelPunchelasticity)
                .Play();

            // The previous flash is killed so its setter does not overwrite the new flash's color.
            if (_scoreMultiplierLabelColorTween != null)
            {
                _scoreMultiplierLabelColorTween.Kill();
            }
            // The flash fades the label to alpha 0 and back to alpha 1, each half taking half the
            // punch duration; with a duration of 0.4 that is 0.2 seconds per half.
            var initColor = scoreMultiplierLabel.color;
            var punchColor = initColor;
            punchColor.a = 1;
            var invisibleColor = initColor;
            invisibleColor.a = 0;

            scoreMultiplierLabel.color = punchColor;
            _scoreMultiplierLabelColorTween = DOTween.Sequence()
                .Append(DOTween.To(() => scoreMultiplierLabel.color,
                                   c => scoreMultiplierLabel.color = c,
                                   invisibleColor,
                                   scoreMultiplierLabelPunchDuration / 2f))
                .Append(DOTween.To(() => scoreMultiplierLabel.color,
                                   c => scoreMultiplierLabel.color = c,
                                   punchColor,
                                   scoreMultiplierLabelPunchDuration / 2f))
                .Play();
        }

        // Particles spawn only during a round, as a copy of the template placed at its transform
        // and tinted with the label's color at this moment.
        if (_contexts.gameState.isRoundStarted)
        {
            var obj = Instantiate(scoreMultiplierParticleSystem,
                                  scoreMultiplierParticleSystem.transform.position,
                                  scoreMultiplierParticleSystem.transform.rotation);
            // GetComponentInChildren finds the particle system on the copied object itself or on
            // one of its children.
            var particleSystem = obj.GetComponentInChildren<ParticleSystem>();
            var main = particleSystem.main;
            main.startColor = scoreMultiplierLabel.color;

            obj.SetActive(true);

            particleSystem.Play();
        }
    }

    public void OnScoreMultiplierBoosts(GameStateEntity entity, int value)
    {
        // A boost change re-runs the multiplier handler with the multiplier entity, so it animates
        // like a real multiplier change.
        OnScoreMultiplier(_contexts.gameState.scoreMultiplierEntity,
                          _contexts.gameState.scoreMultiplier.value);
    }

    public void OnTutorialComplete(GameStateEntity entity)
    {
        boostButtons.gameObject.SetActive(true);
    }

    public void OnPurchasedBoosts(GameStateEntity entity, int value)
    {
        // The count is prefixed with an inline sprite rich-text tag.
        purchasedBoostLabel.text = "<sprite=2 tint=1>" + value;
    }

    public void OnShuffleBoostUnlocked(GameStateEntity entity)
    {
        showBoostUI();
    }

    void setupButtons()
    {
        pauseButton.onClick.AddListener(onPauseButtonClicked);

        // Opening any boost's info calls hideAllBoostInfos, and closing one restores the shop
        // controls through showBoostUI.
        shuffleBoostButton.OnInfoShow += hideAllBoostInfos;
        scoreMultiplierBoostButton.OnInfoShow += hideAllBoostInfos;
        pieceScoreBoostButton.OnInfoShow += hideAllBoostInfos;

        shuffleBoostButton.OnInfoHidden += showBoostUI;
        scoreMultiplierBoostButton.OnInfoHidden += showBoostUI;
        pieceScoreBoostButton.OnInfoHidden += showBoostUI;

        shopButton.onClick.AddListener(onShopButtonClicked);
        invisibleShopButton.onClick.AddListener(onShopButtonClicked);
    }

    void hideAllBoostInfos()
    {
        shuffleBoostButton.HideInfo();
        pieceScoreBoostButton.HideInfo();
        scoreMultiplierBoostButton.HideInfo();

        shopButton.gameObject.SetActive(false);
        invisibleShopButton.gameObject.SetActive(false);
        purchasedBoostLabel.gameObject.SetActive(false);
    }

    void showBoostUI()
    {
        // The shop controls appear only after the tutorial is complete and the shuffle boost is
        // unlocked; otherwise they keep their current state.
        if (!_contexts.gameState.isTutorialComplete
            || !_contexts.gameState.isShuffleBoostUnlocked)
        {
            return;
        }

        shopButton.gameObject.SetActive(true);
        invisibleShopButton.gameObject.SetActive(true);
        purchasedBoostLabel.gameObject.SetActive(true);
    }

    void showUI()
    {
        pauseButton.gameObject.SetActive(true);
        // Boost buttons stay hidden until the tutorial is complete.
        boostButtons.gameObject.SetActive(_contexts.gameState.isTutorialComplete);
        showBoostUI();
    }

    void hideUI()
    {
        pauseButton.gameObject.SetActive(false);
        boostButtons.gameObject.SetActive(false);
        hideAllBoostInfos();
    }

    void onPauseButtonClicked()
    {
        // The pause is raised as an input-action entity and is not applied here.
        _contexts.inputAction.CreatePauseGame(false);
    }

    void onShopButtonClicked()
    {
        // The game is paused before the Shop popup opens, and onShopHidden resumes it when the
        // popup hides.
        _contexts.inputAction.CreatePauseGame(true);
        var popup = popupService.Push("Shop", null);
        popup.OnHidden += onShopHidden;
    }

    void onShopHidden(IPopup popup)
    {
        // Unsubscribing first keeps this handler from firing again for the same popup.
        popup.OnHidden -= onShopHidden;
        _contexts.inputAction.CreateResumeGame();
    }
}
