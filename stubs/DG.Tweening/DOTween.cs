// Stand-in for DOTween (DG.Tweening.DOTween and its extension methods): tweens play only after Play() and advance in DOTween.Step.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> _tweens = new List<Tween>();

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return To(null, getter, setter, endValue, duration);
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        internal static Tweener To(object target, DOGetter<Color> getter, DOSetter<Color> setter, Color to, float duration)
        {
            var from = default(Color);
            return Make(target, duration, () => from = getter(),
                p => setter(new Color(Lerp(from.r, to.r, p), Lerp(from.g, to.g, p), Lerp(from.b, to.b, p), Lerp(from.a, to.a, p))));
        }

        internal static Tweener To(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 to, float duration)
        {
            var from = default(Vector3);
            return Make(target, duration, () => from = getter(),
                p => setter(new Vector3(Lerp(from.x, to.x, p), Lerp(from.y, to.y, p), Lerp(from.z, to.z, p))));
        }

        internal static Tweener Make(object target, float duration, Action start, Action<float> apply)
        {
            return new Tweener { target = target, duration = duration, start = start, apply = apply };
        }

        static float Lerp(float from, float to, float p)
        {
            return p == 1 ? to : from + (to - from) * p;
        }

        internal static void Play(Tween t)
        {
            if (!t.playing && !t.done)
            {
                t.playing = true;
                _tweens.Add(t);
            }
        }

        internal static int Kill(object target)
        {
            var killed = _tweens.FindAll(t => !t.done && t.target == target);
            killed.ForEach(t => t.done = true);
            return killed.Count;
        }

        /// <summary>
        /// Nothing advances unless this is called, whereas real DOTween updates its active tweens
        /// by itself each frame.
        /// </summary>
        internal static void Step(float scaledDelta, float unscaledDelta)
        {
            foreach (var t in _tweens.ToArray())
            {
                if (!t.done)
                {
                    t.Step(t.isIndependentUpdate ? unscaledDelta : scaledDelta);
                }
            }
            _tweens.RemoveAll(t => t.done);
        }

        internal static void Clear()
        {
            _tweens.ForEach(t => t.done = true);
            _tweens.Clear();
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        /// <summary>
        /// Tweens here stay idle until Play is called, unlike DOTween, which by default starts each
        /// new tween on its own.
        /// </summary>
        public static T Play<T>(this T t) where T : Tween
        {
            DOTween.Play(t);
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(target, () => target.localPosition, v =>
            {
                var p = target.localPosition;
                p.x = v.x;
                target.localPosition = p;
            }, new Vector3(endValue, 0, 0), duration);
        }

        /// <summary>
        /// elasticity is ignored here, while in DOTween it sets how far the punch swings back past
        /// the start.
        /// </summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            var from = default(Vector3);
            return DOTween.Make(target, duration, () => from = target.localScale, p =>
            {
                var f = (float)Math.Sin(p * Math.PI * vibrato) * (1 - p);
                target.localScale = new Vector3(from.x + punch.x * f, from.y + punch.y * f, from.z + punch.z * f);
            });
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return DOTween.To(target, () => target.color, c => target.color = c, endValue, duration);
        }

        /// <summary>
        /// Always kills without completing; DOTween's DOKill also takes a complete flag that first
        /// jumps the tweens to their end.
        /// </summary>
        public static int DOKill(this Component target)
        {
            return DOTween.Kill(target);
        }
    }
}
