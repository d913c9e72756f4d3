// Stand-in for DOTween (DG.Tweening by Demigiant, not available here): DOTween.To/Sequence, settings and control extensions, and the shortcut extensions src calls.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        /// <summary>None: a tween runs only after Play() (every chain in src ends in .Play(), and AnimationQueue holds tweens unplayed).</summary>
        public static AutoPlay defaultAutoPlay = AutoPlay.None;
        public static Ease defaultEaseType = Ease.OutQuad;
        public static bool defaultAutoKill = true;

        public static Sequence Sequence() => Register(new Sequence());

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) => Make(getter, setter, endValue, duration, (a, b, k) => a + (b - a) * k);
        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration) => Make(getter, setter, endValue, duration, (a, b, k) => (int)Math.Round(a + (b - a) * k));
        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration) => Make(getter, setter, endValue, duration, Vector2.LerpUnclamped);
        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) => Make(getter, setter, endValue, duration, Vector3.LerpUnclamped);
        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) => Make(getter, setter, endValue, duration, Color.LerpUnclamped);

        /// <summary>The start value is read from the getter when the tween actually starts (after its delay).</summary>
        internal static Tweener Make<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            T from = default;
            var t = new Tweener { duration = duration };
            t.startup = () => from = getter();
            t.apply = k => setter(lerp(from, endValue, k));
            return Register(t);
        }

        static T Register<T>(T t) where T : Tween
        {
            t.autoKill = defaultAutoKill;
            tweens.Add(t);
            // A new tween waits for Play() here unless defaultAutoPlay is changed, because this
            // stub starts with AutoPlay.None. DOTween itself defaults to AutoPlay.All, which
            // starts every tween and sequence as soon as it is created.
            bool auto = defaultAutoPlay == AutoPlay.All || (t is Sequence ? defaultAutoPlay == AutoPlay.AutoPlaySequences : defaultAutoPlay == AutoPlay.AutoPlayTweeners);
            if (auto) { t.playing = true; t.playFrame = Time.frameCount; }
            return t;
        }

        public static int KillAll(bool complete = false)
        {
            var all = tweens.ToArray();
            foreach (var t in all) t.Kill(complete);
            return all.Length;
        }

        /// <summary>Advances every playing top-level tween; a tween first moves on the frame after it was played.</summary>
        internal static void Update()
        {
            foreach (var t in tweens.ToArray())
            {
                if (t.killed || !t.playing || t.sequenced || t.playFrame >= Time.frameCount) continue;
                // Like DOTween's safe mode: an error in a tween or its callbacks is logged, the rest run on.
                try
                {
                    t.elapsed += (t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime) * t.timeScale;
                    bool end = t.Goto(t.elapsed);
                    if (t.killed) continue;
                    t.onUpdate?.Invoke();
                    if (end && !t.killed && !t.completed) t.Finish();
                }
                catch (System.Exception e) { Debug.LogException(e); t.killed = true; }
            }
        }

        internal static void Clear()
        {
            foreach (var t in tweens) t.killed = true;
            tweens.Clear();
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween => t.SetLoops(loops, LoopType.Restart);
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops == 0 ? 1 : loops; t.loopType = loopType; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { t.onPlay = action; return t; }

        public static Sequence Append(this Sequence s, Tween t) { s.Add(s.duration, t, null); return s; }
        public static Sequence Join(this Sequence s, Tween t) { s.Add(s.lastInsert, t, null); return s; }
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) { s.Add(atPosition, t, null); return s; }
        public static Sequence Prepend(this Sequence s, Tween t) { s.Shift(t.FullDuration); s.Add(0, t, null); return s; }
        public static Sequence AppendInterval(this Sequence s, float interval) { s.duration += interval; return s; }
        public static Sequence PrependInterval(this Sequence s, float interval) { s.Shift(interval); return s; }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { s.Add(s.duration, null, callback); return s; }
        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback) { s.Add(atPosition, null, callback); return s; }
        public static Sequence PrependCallback(this Sequence s, TweenCallback callback) { s.Add(0, null, callback); return s; }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween
        {
            if (t == null || t.killed || t.sequenced || t.playing) return t;
            t.playing = true;
            t.playFrame = Time.frameCount;
            t.onPlay?.Invoke();
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t != null && !t.sequenced) t.playing = false;
            return t;
        }

        /// <summary>Kill without complete fires no OnComplete; complete=true jumps to the end and completes first. Killing a dead or nested tween does nothing.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || t.killed || t.sequenced) return;
            if (complete && !t.completed)
            {
                t.Goto(t.loops < 0 ? t.delay + t.duration : t.FullDuration);
                if (t.killed) return;
                t.completed = true;
                t.onComplete?.Invoke();
                if (t.killed) return;
            }
            t.killed = true;
            t.playing = false;
            DOTween.tweens.Remove(t);
            t.onKill?.Invoke();
        }

        public static void Complete(this Tween t)
        {
            if (t == null || t.killed || t.sequenced || t.completed) return;
            if (t.autoKill) { t.Kill(true); return; }
            t.Goto(t.loops < 0 ? t.delay + t.duration : t.FullDuration);
            t.completed = true;
            t.playing = false;
            t.onComplete?.Invoke();
        }

        public static bool IsActive(this Tween t) => t != null && !t.killed;
        public static bool IsPlaying(this Tween t) => t != null && !t.killed && t.playing;
        public static bool IsComplete(this Tween t) => t != null && t.completed;
        public static float Duration(this Tween t, bool includeLoops = true) => includeLoops ? (float)(t.FullDuration - t.delay) : t.duration;
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) => DOTween.To(() => target.localScale, v => target.localScale = v, endValue, duration);
        public static Tweener DOScale(this Transform target, float endValue, float duration) => target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        /// <summary>
        /// The snapping argument is ignored here and in the other shortcuts that take it. DOTween
        /// rounds the tweened values to whole numbers when snapping is true.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) => DOTween.To(() => target.position, v => target.position = v, endValue, duration);
        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) => DOTween.To(() => target.position.x, x => target.position = new Vector3(x, target.position.y, target.position.z), endValue, duration);
        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false) => DOTween.To(() => target.position.y, y => target.position = new Vector3(target.position.x, y, target.position.z), endValue, duration);
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) => DOTween.To(() => target.localPosition, v => target.localPosition = v, endValue, duration);
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) => DOTween.To(() => target.localPosition.x, x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), endValue, duration);
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) => DOTween.To(() => target.localPosition.y, y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), endValue, duration);

        /// <summary>Shakes the scale around its start value by punch, vibrato times, dying out to the start value.</summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            Vector3 from = default;
            var t = DOTween.To(() => target.localScale, v => target.localScale = v, target.localScale, duration);
            t.startup = () => from = target.localScale;
            t.apply = k =>
            {
                var s = (float)Math.Sin(k * Math.PI * Math.Max(1, vibrato));
                if (s < 0) s *= elasticity;
                target.localScale = from + punch * (s * (1f - k));
            };
            return t;
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration) => DOTween.To(() => target.color, c => target.color = c, endValue, duration);
        public static Tweener DOFade(this Graphic target, float endValue, float duration) => DOTween.To(() => target.color.a, a => { var c = target.color; c.a = a; target.color = c; }, endValue, duration);
        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration) => DOTween.To(() => target.color, c => target.color = c, endValue, duration);
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) => DOTween.To(() => target.alpha, a => target.alpha = a, endValue, duration);
        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false) => DOTween.To(() => target.sizeDelta, v => target.sizeDelta = v, endValue, duration);
        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false) => DOTween.To(() => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration);
    }
}
