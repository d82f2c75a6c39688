// Stand-in for DOTween's Tween, Tweener and Sequence: time-driven tweens advanced by DOTween.Step.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    public enum Ease
    {
        Linear,
        OutQuad,
        InOutSine,
        InOutExpo,
        InBack,
        OutBack
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public abstract class Tween
    {
        public TweenCallback onComplete;

        internal object target;
        internal float delay, duration, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool isIndependentUpdate, playing, started, done;

        internal abstract void Render(float position);

        protected virtual void OnStart()
        {
        }

        internal void Begin()
        {
            if (!started)
            {
                started = true;
                OnStart();
            }
        }

        internal void Complete()
        {
            done = true;
            onComplete?.Invoke();
        }

        internal void Step(float delta)
        {
            elapsed += delta;
            if (elapsed < delay)
            {
                return;
            }
            Begin();
            var time = elapsed - delay;
            if (loops < 0 || time < duration * loops)
            {
                var loop = (int)(time / duration);
                var position = time / duration - loop;
                Render(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - position : position);
                return;
            }
            Render(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0 : 1);
            Complete();
        }

        internal float Eased(float t)
        {
            if (t <= 0 || t >= 1)
            {
                return t <= 0 ? 0 : 1;
            }
            const float s = 1.70158f;
            switch (ease)
            {
                case Ease.OutQuad: return t * (2 - t);
                case Ease.InOutSine: return (float)(1 - Math.Cos(Math.PI * t)) / 2;
                case Ease.InOutExpo: return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : 1 - (float)Math.Pow(2, 10 - 20 * t) / 2;
                case Ease.InBack: return t * t * ((s + 1) * t - s);
                case Ease.OutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
                default: return t;
            }
        }

        /// <summary>
        /// Only marks the tween done, so onComplete never runs; DOTween's Kill also takes a
        /// complete flag that finishes the tween and fires its callbacks first.
        /// </summary>
        public void Kill()
        {
            done = true;
        }
    }

    public class Tweener : Tween
    {
        internal Action start;
        internal Action<float> apply;

        protected override void OnStart()
        {
            start?.Invoke();
        }

        internal override void Render(float position)
        {
            apply(Eased(position));
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> _items = new List<KeyValuePair<float, Tween>>();

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        public Sequence Append(Tween t)
        {
            _items.Add(new KeyValuePair<float, Tween>(duration, t));
            duration += t.duration;
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            return Append(new Sequence { onComplete = callback });
        }

        internal override void Render(float position)
        {
            var time = Eased(position) * duration;
            foreach (var item in _items)
            {
                var t = item.Value;
                if (time >= item.Key && !t.done)
                {
                    t.Begin();
                    var end = time >= item.Key + t.duration;
                    t.Render(end ? 1 : (time - item.Key) / t.duration);
                    if (end)
                    {
                        t.Complete();
                    }
                }
            }
        }
    }
}
