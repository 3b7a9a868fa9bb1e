// A small working replacement for DOTween (the tween library is not served by any registry). Tweens
// advance with the engine stand-in's frame loop: a tween reads its start value at its first update and
// moves to its end value over its duration (duration 0 applies on the next update); OnComplete fires after
// the last value is applied; a Sequence plays appended tweens one after another; SetLoops repeats (-1
// forever); Kill stops without completing; calls on a null tween are ignored; a tween whose target was
// destroyed stops silently (and so does a sequence holding it).
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public abstract class Tween
    {
        internal object target;
        internal TweenCallback onComplete;
        internal int loops = 1, completedLoops;
        internal bool killed, complete;

        internal abstract float Duration { get; }

        /// <summary>Plays one loop on; returns the time left over when the loop ends, or -1.</summary>
        internal abstract float Run(float dt);

        /// <summary>Back to the start of a loop, keeping the loops already played.</summary>
        internal abstract void Rewind();

        /// <summary>Back to the very start, as when the sequence holding it plays again.</summary>
        internal void Reset()
        {
            completedLoops = 0;
            complete = false;
            Rewind();
        }

        internal float Update(float dt)
        {
            while (true)
            {
                if (target is UnityEngine.Object o && !o) killed = true;
                if (killed) return -1;
                float left = Run(dt);
                if (killed || left < 0) return -1;
                if (loops != -1 && ++completedLoops >= loops)
                {
                    complete = true;
                    if (onComplete != null) EngineLoop.Safely(() => onComplete());
                    return left;
                }
                Rewind();
                dt = left;
                if (Duration <= 0) return -1;
            }
        }
    }

    public class Tweener : Tween
    {
        readonly float duration;
        readonly Action capture;
        readonly Action<float> apply;
        readonly bool eased;
        float elapsed;
        bool started;

        internal Tweener(object target, float duration, Action capture, Action<float> apply, bool eased = true)
        {
            this.target = target;
            this.duration = duration;
            this.capture = capture;
            this.apply = apply;
            this.eased = eased;
            TweenManager.Add(this);
        }

        internal override float Duration => duration;

        internal override float Run(float dt)
        {
            if (!started)
            {
                started = true;
                capture();
            }
            elapsed += dt;
            if (elapsed >= duration)
            {
                apply(1);
                return elapsed - duration;
            }
            float p = elapsed / duration;
            apply(eased ? p * (2 - p) : p);
            return -1;
        }

        internal override void Rewind() => elapsed = 0;
    }

    public sealed class Sequence : Tween
    {
        internal readonly List<Tween> items = new List<Tween>();
        int index;

        internal Sequence() => TweenManager.Add(this);

        internal override float Duration => items.Sum(t => t.Duration);

        internal override float Run(float dt)
        {
            while (index < items.Count)
            {
                var item = items[index];
                float left = item.Update(dt);
                if (item.killed) killed = true;
                if (left < 0) return -1;
                index++;
                dt = left;
            }
            return dt;
        }

        internal override void Rewind()
        {
            index = 0;
            foreach (var item in items) item.Reset();
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence() => new Sequence();
    }

    static class TweenManager
    {
        static readonly List<Tween> active = new List<Tween>();

        static TweenManager()
        {
            EngineLoop.TweenStep += Update;
            EngineLoop.Resetting += active.Clear;
        }

        internal static void Add(Tween t) => active.Add(t);

        internal static void Remove(Tween t) => active.Remove(t);

        static void Update(float dt)
        {
            foreach (var t in active.ToArray())
            {
                // As in DOTween's safe mode, a tween that throws is logged and killed.
                if (!t.killed && !t.complete) EngineLoop.Safely(() =>
                {
                    try { t.Update(dt); }
                    catch { t.killed = true; throw; }
                });
                if (t.killed || t.complete) active.Remove(t);
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null) t.onComplete = action;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            if (t != null) t.loops = loops == 0 ? 1 : loops;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            if (s == null || t == null) return s;
            TweenManager.Remove(t);
            s.items.Add(t);
            return s;
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            // The complete argument is ignored in this stub: the tween is only marked killed and
            // OnComplete never fires. DOTween's Kill(true) instead jumps the tween to its end and
            // completes it.
            if (t != null) t.killed = true;
        }
    }

    public static class ShortcutExtensions
    {
        static readonly System.Random shake = new System.Random(1);

        static Vector3 Lerp(Vector3 a, Vector3 b, float p) => a + (b - a) * p;

        static TweenerCore<Vector3, Vector3, VectorOptions> Vector(Transform t, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 end)
        {
            Vector3 start = default;
            return new TweenerCore<Vector3, Vector3, VectorOptions>(t, duration, () => start = get(), p => set(Lerp(start, end, p)));
        }

        /// <summary>
        /// snapping is ignored in this stub; when it is true, DOTween rounds the values to whole
        /// numbers.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            Vector(target, duration, () => target.position, v => target.position = v, endValue);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            Vector(target, duration, () => target.localPosition, v => target.localPosition = v, endValue);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration) =>
            Vector(target, duration, () => target.localScale, v => target.localScale = v, endValue);

        /// <summary>RotateMode.Fast turns each axis the short way round.</summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 start = default, end = endValue;
            float Short(float from, float to) => from + ((to - from) % 360 + 540) % 360 - 180;
            return new TweenerCore<Vector3, Vector3, VectorOptions>(target, duration, () =>
            {
                start = target.localEulerAngles;
                // Only Fast is handled here. WorldAxisAdd and LocalAxisAdd are treated as an
                // absolute target, whereas DOTween adds endValue to the current rotation in those
                // modes.
                if (mode == RotateMode.Fast) end = new Vector3(Short(start.x, endValue.x), Short(start.y, endValue.y), Short(start.z, endValue.z));
            }, p => target.localEulerAngles = p >= 1 ? endValue : Lerp(start, end, p));
        }

        /// <summary>Swings the scale around its start by punch, dying away, and ends where it started.</summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            // elasticity is ignored in this stub; DOTween uses it to set how far the punch swings
            // back past the starting scale.
            Vector3 start = default;
            return new Tweener(target, duration, () => start = target.localScale,
                p => target.localScale = start + punch * (Mathf.Sin(p * vibrato * Mathf.PI) * (1 - p)), false);
        }

        /// <summary>Shakes the local position by up to strength, dying away, and ends where it started.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1, int vibrato = 10)
        {
            Vector3 start = default;
            return new Tweener(target, duration, () => start = target.localPosition, p =>
            {
                float r = strength * (1 - p);
                target.localPosition = start + new Vector3((float)(shake.NextDouble() * 2 - 1) * r, (float)(shake.NextDouble() * 2 - 1) * r, 0);
            }, false);
        }

        public static TweenerCore<float, float, FloatOptions> DOOrthoSize(this Camera target, float endValue, float duration)
        {
            float start = 0;
            return new TweenerCore<float, float, FloatOptions>(target, duration, () => start = target.orthographicSize,
                p => target.orthographicSize = start + (endValue - start) * p);
        }

        static TweenerCore<Color, Color, ColorOptions> Fade(object target, float duration, Func<Color> get, Action<Color> set, float endValue)
        {
            float start = 0;
            return new TweenerCore<Color, Color, ColorOptions>(target, duration, () => start = get().a, p =>
            {
                var c = get();
                c.a = start + (endValue - start) * p;
                set(c);
            });
        }

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Material target, float endValue, float duration) =>
            Fade(target, duration, () => target.color, c => target.color = c, endValue);

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this SpriteRenderer target, float endValue, float duration) =>
            Fade(target, duration, () => target.color, c => target.color = c, endValue);

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Graphic target, float endValue, float duration) =>
            Fade(target, duration, () => target.color, c => target.color = c, endValue);
    }
}

namespace DG.Tweening.Core
{
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        internal TweenerCore(object target, float duration, Action capture, Action<float> apply) : base(target, duration, capture, apply) { }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct VectorOptions { }
    public struct ColorOptions { }
    public struct FloatOptions { }
}

namespace DG.Tweening.Plugins.Core
{
    /// <summary>Base of DOTween's value plugins; ShijianPanel imports this namespace without using it.</summary>
    public abstract class ABSTweenPlugin<T1, T2, TPlugOptions> where TPlugOptions : struct { }
}
