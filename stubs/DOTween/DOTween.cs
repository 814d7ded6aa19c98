// Stand-in for DOTween (DG.Tweening): tweens that really interpolate over the frames with their ease,
// on scaled time or, with SetUpdate(true), unscaled time, and call OnComplete at the end. Also
// DOTweenAnimation, the scene component of DOTween Pro (see DOTweenAnimation.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// This enum holds only some of DOTween's eases, and from OutQuad on the numbers differ. Here
    /// OutQuad is 5, while in DOTween InQuad takes 5 and OutQuad is 6, so an ease stored as an
    /// integer gives a different curve here than in DOTween.
    /// </summary>
    public enum Ease
    {
        Unset = 0, Linear = 1, InSine, OutSine, InOutSine, OutQuad, InOutCubic, InQuart, InOutQuart, InOutQuint, InExpo,
        InOutExpo, OutCirc, OutElastic, InOutElastic, InBack, OutBack, InOutBack, OutBounce,
    }

    public class Tween
    {
        internal float duration, elapsed;
        internal bool unscaled, paused, killed, complete;
        internal Ease ease = Ease.OutQuad;
        internal Action<float> apply;
        internal TweenCallback onComplete;
        internal object target;

        internal void Tick()
        {
            if (killed || paused || complete) return;
            if (target is UnityEngine.Object o && o == null) { killed = true; return; }
            elapsed += unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
            float t = duration <= 0 ? 1 : Math.Min(1f, elapsed / duration);
            apply(Evaluate(ease, t));
            if (t >= 1f)
            {
                complete = true;
                onComplete?.Invoke();
            }
        }

        static float Evaluate(Ease e, float t)
        {
            const float s = 1.70158f;
            switch (e)
            {
                case Ease.InSine: return 1 - MathF.Cos(t * MathF.PI / 2);
                case Ease.OutSine: return MathF.Sin(t * MathF.PI / 2);
                case Ease.InOutSine: return -(MathF.Cos(MathF.PI * t) - 1) / 2;
                case Ease.OutQuad: return 1 - (1 - t) * (1 - t);
                case Ease.InOutCubic: return t < .5f ? 4 * t * t * t : 1 - MathF.Pow(-2 * t + 2, 3) / 2;
                case Ease.InQuart: return t * t * t * t;
                case Ease.InOutQuart: return t < .5f ? 8 * t * t * t * t : 1 - MathF.Pow(-2 * t + 2, 4) / 2;
                case Ease.InOutQuint: return t < .5f ? 16 * MathF.Pow(t, 5) : 1 - MathF.Pow(-2 * t + 2, 5) / 2;
                case Ease.InExpo: return t == 0 ? 0 : MathF.Pow(2, 10 * t - 10);
                case Ease.InOutExpo: return t == 0 || t == 1 ? t : t < .5f ? MathF.Pow(2, 20 * t - 10) / 2 : (2 - MathF.Pow(2, -20 * t + 10)) / 2;
                case Ease.OutCirc: return MathF.Sqrt(1 - MathF.Pow(t - 1, 2));
                case Ease.InBack: return (s + 1) * t * t * t - s * t * t;
                case Ease.OutBack: return 1 + (s + 1) * MathF.Pow(t - 1, 3) + s * MathF.Pow(t - 1, 2);
                case Ease.InOutBack: return t < .5f ? MathF.Pow(2 * t, 2) * ((s * 1.525f + 1) * 2 * t - s * 1.525f) / 2
                                                    : (MathF.Pow(2 * t - 2, 2) * ((s * 1.525f + 1) * (t * 2 - 2) + s * 1.525f) + 2) / 2;
                case Ease.OutElastic: return t == 0 || t == 1 ? t : MathF.Pow(2, -10 * t) * MathF.Sin((t * 10 - 0.75f) * (2 * MathF.PI / 3)) + 1;
                case Ease.InOutElastic:
                    {
                        const float c = 2 * MathF.PI / 4.5f;
                        return t == 0 || t == 1 ? t : t < .5f ? -(MathF.Pow(2, 20 * t - 10) * MathF.Sin((20 * t - 11.125f) * c)) / 2
                            : MathF.Pow(2, -20 * t + 10) * MathF.Sin((20 * t - 11.125f) * c) / 2 + 1;
                    }
                case Ease.OutBounce:
                    {
                        const float n = 7.5625f, d = 2.75f;
                        if (t < 1 / d) return n * t * t;
                        if (t < 2 / d) return n * (t -= 1.5f / d) * t + 0.75f;
                        if (t < 2.5 / d) return n * (t -= 2.25f / d) * t + 0.9375f;
                        return n * (t -= 2.625f / d) * t + 0.984375f;
                    }
                default: return t;
            }
        }
    }

    public sealed class Tweener : Tween { }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static bool hooked;

        internal static Tweener Start<T>(object target, Func<T> from, T to, Func<T, T, float, T> lerp, Action<T> set, float duration)
        {
            if (!hooked) { hooked = true; Engine.AddTick(Update); Engine.AddReset(() => tweens.Clear()); }
            // The start value is read here, when the tween is made. DOTween reads it when the
            // tween starts playing, on its first update, so if the property changes between the
            // call and the next frame, the tween runs from a different value than it would in
            // DOTween.
            T start = from();
            var tw = new Tweener { duration = duration, target = target, apply = k => set(lerp(start, to, k)) };
            tweens.Add(tw);
            return tw;
        }

        static void Update()
        {
            foreach (var t in tweens.ToList()) t.Tick();
            tweens.RemoveAll(t => t.complete || t.killed);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        static Vector3 Lerp(Vector3 a, Vector3 b, float k) => a + (b - a) * k;
        static float Lerp(float a, float b, float k) => a + (b - a) * k;

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
            => DOTween.Start(target, () => target.localScale, endValue, Lerp, v => target.localScale = v, duration);
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => DOTween.Start(target, () => target.localPosition.y, endValue, Lerp,
                y => target.localPosition = new Vector3(target.localPosition.x, snapping ? MathF.Round(y) : y, target.localPosition.z), duration);
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
            => DOTween.Start(target, () => target.color.a, endValue, Lerp,
                a => { var c = target.color; c.a = a; target.color = c; }, duration);
    }
}
