/*
 * Animated on/off toggle. SetEnabled ignores a repeat of the current state, then moves the knob
 * along x and blends the background color, snapping at once when time is stopped.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Switch : MonoBehaviour
{
    public Transform knob;
    public Image background;

    public int onPos;
    public int offPos;

    public Color onColor;
    public Color offColor;

    public float switchDuration;

    bool _isEnabled;

    void Awake()
    {
        // Starts in the off position, matching the default false of _isEnabled; the background
        // color is not set here.
        knob.localPosition = new Vector3(offPos, 0, 0);
    }

    public void SetEnabled(bool isEnabled)
    {
        if (isEnabled != _isEnabled)
        {
            _isEnabled = isEnabled;
            updateState();
        }
    }

    void updateState()
    {
        // With a timeScale of 0 the values are set directly instead of tweened.
        if (Time.timeScale == 0)
        {
            var pos = knob.localPosition;
            pos.x = _isEnabled ? onPos : offPos;
            knob.localPosition = pos;
            background.color = _isEnabled ? onColor : offColor;
        }
        else
        {
            knob.DOLocalMoveX(_isEnabled ? onPos : offPos, switchDuration).Play();
            background.DOColor(_isEnabled ? onColor : offColor, switchDuration).Play();
        }
    }
}
