// Stand-in for DOTween (DG.Tweening by Demigiant, not available here): a working tween engine advanced by UnityEngine.StandInEngine.RunFrame on scaled time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    public enum LoopType { Restart, Yoyo, Incremental }
    public enum AutoPlay { None, AutoPlaySequences, AutoPlayTweeners, All }

    /// <summary>
    /// DOTween's Ease enum also has Flash, InFlash, OutFlash and InOutFlash. This enum lacks them,
    /// so those eases cannot be chosen here.
    /// </summary>
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce
    }

    public abstract class Tween
    {
        public TweenCallback onComplete, onKill, onUpdate, onStart, onPlay;
        public float timeScale = 1f;
        internal float delay, duration;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.Unset;
        internal bool autoKill = true, unscaled;
        internal bool playing, killed, completed, sequenced, startedUp;
        internal int playFrame;
        internal double elapsed;

        /// <summary>Delay plus all loops (an endless tween counts one loop).</summary>
        internal double FullDuration => delay + (double)duration * Math.Max(loops, 1);

        internal virtual void Startup() { }
        internal abstract void Render(double position, int loopIndex);

        /// <summary>Puts the tween at time t since its start (delay included); true once the end is reached.</summary>
        internal bool Goto(double t)
        {
            if (t < delay) return false;
            if (!startedUp)
            {
                startedUp = true;
                Startup();
                onStart?.Invoke();
            }
            double e = t - delay;
            if (loops >= 0 && e >= (double)duration * loops)
            {
                Render(duration, Math.Max(loops, 1) - 1);
                return true;
            }
            int li = duration > 0 ? (int)(e / duration) : 0;
            Render(duration > 0 ? e - (double)li * duration : 0, li);
            return false;
        }

        internal void Finish()
        {
            completed = true;
            playing = false;
            onComplete?.Invoke();
            if (autoKill) this.Kill();
        }
    }

    public class Tweener : Tween
    {
        internal Action startup;
        internal Action<float> apply;

        internal override void Startup() => startup?.Invoke();

        internal override void Render(double position, int loopIndex)
        {
            double k = duration > 0 ? position / duration : 1;
            // Incremental loops replay like Restart here. DOTween shifts each Incremental loop by
            // the tween's whole change.
            if (loopType == LoopType.Yoyo && loopIndex % 2 == 1) k = 1 - k;
            apply?.Invoke(Easing.Evaluate(ease == Ease.Unset ? DOTween.defaultEaseType : ease, (float)k));
        }
    }

    public sealed class Sequence : Tween
    {
        internal sealed class Item { internal double at; internal Tween tween; internal TweenCallback callback; internal bool done; }
        internal readonly List<Item> items = new List<Item>();
        internal double lastInsert;
        int _loop = -1;

        internal void Add(double at, Tween t, TweenCallback cb)
        {
            if (t != null)
            {
                if (t.sequenced || t.killed) { Debug.LogWarning("DOTween: this tween is already nested or killed and can't be added to a Sequence"); return; }
                t.sequenced = true;
                t.playing = false;
                DOTween.tweens.Remove(t);
                duration = (float)Math.Max(duration, at + t.FullDuration);
            }
            else duration = (float)Math.Max(duration, at);
            lastInsert = at;
            items.Add(new Item { at = at, tween = t, callback = cb });
        }

        internal void Shift(double by)
        {
            foreach (var it in items) it.at += by;
            duration += (float)by;
        }

        internal override void Render(double position, int loopIndex)
        {
            if (loopIndex != _loop)
            {
                if (_loop >= 0) foreach (var it in items) { it.done = false; if (it.tween != null) it.tween.completed = false; }
                _loop = loopIndex;
            }
            if (ease != Ease.Unset && duration > 0) position = Easing.Evaluate(ease, (float)(position / duration)) * duration;
            for (int i = 0; i < items.Count && !killed; i++)
            {
                var it = items[i];
                if (it.done || position < it.at) continue;
                if (it.callback != null)
                {
                    it.done = true;
                    it.callback();
                    continue;
                }
                bool end = it.tween.Goto(position - it.at);
                it.tween.onUpdate?.Invoke();
                if (end)
                {
                    it.done = true;
                    it.tween.completed = true;
                    it.tween.onComplete?.Invoke();
                }
            }
        }
    }

    static class Easing
    {
        /// <summary>
        /// Back eases always overshoot by 1.70158 here, and Elastic uses a fixed period. DOTween
        /// takes both from the tween's own ease settings, and 1.70158 is only the default
        /// overshoot.
        /// </summary>
        const float C1 = 1.70158f, C2 = C1 * 1.525f, C3 = C1 + 1f;

        public static float Evaluate(Ease ease, float t)
        {
            if (ease == Ease.Linear) return t;
            if (ease == Ease.Unset) ease = Ease.OutQuad;
            int idx = (int)ease - (int)Ease.InSine;
            int family = idx / 3, kind = idx % 3; // kind: 0 In, 1 Out, 2 InOut
            Func<float, float> fIn = family switch
            {
                0 => x => 1f - (float)Math.Cos(x * Math.PI / 2),
                1 => x => x * x,
                2 => x => x * x * x,
                3 => x => x * x * x * x,
                4 => x => x * x * x * x * x,
                5 => x => x <= 0 ? 0 : (float)Math.Pow(2, 10 * x - 10),
                6 => x => 1f - (float)Math.Sqrt(1 - x * x),
                7 => x => x <= 0 ? 0 : x >= 1 ? 1 : -(float)(Math.Pow(2, 10 * x - 10) * Math.Sin((x * 10 - 10.75) * (2 * Math.PI / 3))),
                8 => x => C3 * x * x * x - C1 * x * x,
                _ => x => 1f - Bounce(1f - x),
            };
            if (ease == Ease.InOutBack)
                return t < 0.5f ? (float)(Math.Pow(2 * t, 2) * ((C2 + 1) * 2 * t - C2) / 2) : (float)((Math.Pow(2 * t - 2, 2) * ((C2 + 1) * (t * 2 - 2) + C2) + 2) / 2);
            switch (kind)
            {
                case 0: return fIn(t);
                case 1: return 1f - fIn(1f - t);
                default: return t < 0.5f ? fIn(2 * t) / 2 : 1f - fIn(2 - 2 * t) / 2;
            }
        }

        static float Bounce(float x)
        {
            const float n1 = 7.5625f, d1 = 2.75f;
            if (x < 1 / d1) return n1 * x * x;
            if (x < 2 / d1) return n1 * (x -= 1.5f / d1) * x + 0.75f;
            if (x < 2.5 / d1) return n1 * (x -= 2.25f / d1) * x + 0.9375f;
            return n1 * (x -= 2.625f / d1) * x + 0.984375f;
        }
    }
}
