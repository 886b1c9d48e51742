// Stand-in for the tween library the scripts use (not that library): each tween reaches its end value
// over the frames, linearly, after its delay; a tween of a destroyed object stops.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal GameObject target;
        internal float delay;
        internal float duration;
        internal float elapsed;
        internal bool begun;
        internal Action begin = () => { };
        internal Action<float> apply = t => { };
        internal TweenCallback complete;
    }

    public class Tweener : Tween
    {
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        internal static Tweener Add(GameObject target, float duration, Action begin, Action<float> apply)
        {
            var t = new Tweener { target = target, duration = duration, begin = begin, apply = apply };
            tweens.Add(t);
            return t;
        }

        internal static void Step(float dt)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!ReferenceEquals(t.target, null) && !t.target)
                {
                    tweens.Remove(t);
                    continue;
                }
                t.elapsed += dt;
                if (t.elapsed < t.delay)
                {
                    continue;
                }
                if (!t.begun)
                {
                    t.begun = true;
                    Engine.Safe(t.begin);
                }
                // Progress goes straight into apply, so every tween is linear, while DOTween's
                // default ease is OutQuad, which starts fast and slows near the end.
                float p = t.duration <= 0 ? 1 : Math.Min(1, (t.elapsed - t.delay) / t.duration);
                t.apply(p);
                if (p >= 1)
                {
                    tweens.Remove(t);
                    if (t.complete != null)
                    {
                        Engine.Safe(() => t.complete());
                    }
                }
            }
        }
    }

    public static class DOVirtual
    {
        public static Tween DelayedCall(float delay, TweenCallback callback)
        {
            Tweener t = DOTween.Add(null, 0, () => { }, p => { });
            t.delay = delay;
            t.complete = callback;
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.complete = action;
            return t;
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.localPosition;
            return DOTween.Add(target.gameObject, duration, () => from = target.localPosition,
                p => target.localPosition = Vector3.LerpUnclamped(from, endValue, p));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.localScale;
            return DOTween.Add(target.gameObject, duration, () => from = target.localScale,
                p => target.localScale = Vector3.LerpUnclamped(from, endValue, p));
        }

        /// <summary>
        /// Euler angles are interpolated number by number, so turning from 350 to 10 degrees sweeps
        /// back through 180, whereas DOTween's default rotate mode takes the shortest way.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.localEulerAngles;
            return DOTween.Add(target.gameObject, duration, () => from = target.localEulerAngles,
                p => target.localEulerAngles = Vector3.LerpUnclamped(from, endValue, p));
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return Fade(target.gameObject, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOFade(this UnityEngine.UI.Graphic target, float endValue, float duration)
        {
            return Fade(target.gameObject, () => target.color, c => target.color = c, endValue, duration);
        }

        private static Tweener Fade(GameObject target, Func<Color> get, Action<Color> set, float endValue, float duration)
        {
            float from = get().a;
            return DOTween.Add(target, duration, () => from = get().a,
                p => set(new Color(get().r, get().g, get().b, from + (endValue - from) * p)));
        }
    }
}
