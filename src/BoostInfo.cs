/*
 * Makes a boost info popup blink while it is active. Enabling starts three endless yoyo color
 * tweens on the background, text and close image; disabling kills them and restores the base
 * colors.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class BoostInfo : MonoBehaviour
{
    public Image backgroundImage;
    public Color backgroundImageColor;
    public Color backgroundImageColorInverted;
    public Image closeImage;
    public Color closeImageColor;
    public Color closeImageColorInverted;
    public FlexibleText text;
    public Color textColor;
    public Color textColorInverted;
    public float swapInterval;

    private Tween _backgroundTween;
    private Tween _textTween;
    private Tween _closeImageTween;

    private void OnEnable()
    {
        startBlinking();
    }

    private void OnDisable()
    {
        reset();
    }

    private void startBlinking()
    {
        // Reset comes first, so re-enabling cannot stack a second set of tweens on top of tweens
        // that are still held.
        reset();
        // Each half-cycle lasts 0.8 s; the yoyo swings between the base and inverted colors until
        // Kill.
        var tweenTime = 0.8f;
        _backgroundTween = backgroundImage.DOColor(backgroundImageColorInverted, tweenTime).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutExpo).Play();
        _textTween = DOTween.To(() => text.color, c => text.color = c, textColorInverted, tweenTime).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutExpo).Play();
        _closeImageTween = closeImage.DOColor(closeImageColorInverted, tweenTime).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutExpo).Play();
    }

    private void reset()
    {
        _backgroundTween?.Kill();
        _textTween?.Kill();
        _closeImageTween?.Kill();
        // Colors are restored after the kill because a killed tween leaves its target at a
        // mid-blink color.
        backgroundImage.color = backgroundImageColor;
        text.color = textColor;
        closeImage.color = closeImageColor;
    }
}
