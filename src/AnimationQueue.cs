/*
 * Plays queued DOTween tweens strictly one at a time: Run starts the next tween only while none is
 * playing, and each tween's completion calls Run again.
 */
using System.Collections.Generic;
using DG.Tweening;

public class AnimationQueue
{
    public bool isPlaying { get { return _isPlaying; } }

    bool _isPlaying;

    Tween _currentTween;
    readonly Queue<Tween> _queue = new Queue<Tween>();

    public void Enqueue(Tween tween)
    {
        _queue.Enqueue(tween);
        Run();
    }

    public void Run()
    {
        if (!_isPlaying && _queue.Count > 0)
        {
            _isPlaying = true;
            _currentTween = _queue.Dequeue();
            // Without this hook the playing flag would stay set and the rest of the queue would
            // never start.
            _currentTween.onComplete += onComplete;
            _currentTween.Play();
        }
    }

    void onComplete()
    {
        _isPlaying = false;
        Run();
    }
}
