// Stand-in for DOTween (DG.Tweening), written from the game's callers (the Lua wrap and DelegateFactory). No animation engine: tweens hold their settings.
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);
    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);

    public enum LoopType { Restart, Yoyo, Incremental }
    /// <summary>
    /// DOTween's Ease has many more members, with InSine, OutSine and InOutSine between Linear and
    /// InQuad. So InQuad is 2 here but 5 in DOTween, and an ease passed by number maps to a
    /// different curve.
    /// </summary>
    public enum Ease { Unset, Linear, InQuad, OutQuad, InOutQuad }
    public enum UpdateType { Normal, Late, Fixed, Manual }
    public enum AxisConstraint { None = 0, X = 2, Y = 4, Z = 8, W = 16 }
    public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }

    /// <summary>The settings a tween holds; SetAs copies them from another tween or from a TweenParams.</summary>
    public class TweenParams
    {
        public object id, target;
        public bool autoKill = true, recyclable, isIndependentUpdate, isRelative, isSpeedBased;
        public int loops = 1;
        public LoopType loopType;
        public Ease easeType;
        public AnimationCurve easeCurve;
        public EaseFunction customEase;
        public float easeOvershootOrAmplitude, easePeriod, delay;
        public UpdateType updateType;
        /// <summary>
        /// No callback stored here is ever invoked in this stub, because nothing plays. DOTween
        /// calls them as the tween starts, updates, completes or is killed.
        /// </summary>
        public TweenCallback onStart, onPlay, onPause, onRewind, onUpdate, onStepComplete, onComplete, onKill;
        public TweenCallback<int> onWaypointChange;

        internal TweenParams Clone() { return (TweenParams)MemberwiseClone(); }
    }

    public abstract class Tween
    {
        public TweenParams settings = new TweenParams();
    }

    public abstract class Tweener : Tween
    {
        public bool isFrom;
    }

    /// <summary>Holds its parts in order, each at the time it would start.</summary>
    public sealed class Sequence : Tween
    {
        public readonly List<KeyValuePair<float, object>> items = new List<KeyValuePair<float, object>>();
        private float m_End, m_LastAt;

        internal Sequence Put(float at, object item)
        {
            // Unlike DOTween, where an appended tween moves the sequence's end by its duration,
            // Put never changes End. Two Appends with no AppendInterval between them therefore
            // both land at the same time, for example 0 and 0 rather than 0 and 1 for one-second
            // tweens.
            items.Add(new KeyValuePair<float, object>(at, item));
            m_LastAt = at;
            return this;
        }

        internal Sequence Shift(float by)
        {
            for (int i = 0; i < items.Count; i++) items[i] = new KeyValuePair<float, object>(items[i].Key + by, items[i].Value);
            m_End += by;
            return this;
        }

        internal float End { get { return m_End; } set { m_End = value; } }
        internal float LastAt { get { return m_LastAt; } }
    }

    public static class TweenSettingsExtensions
    {
        private static T With<T>(T t, System.Action<TweenParams> set) where T : Tween { set(t.settings); return t; }

        public static T SetAutoKill<T>(this T t) where T : Tween { return With(t, s => s.autoKill = true); }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { return With(t, s => s.autoKill = autoKillOnCompletion); }
        public static T SetId<T>(this T t, string stringId) where T : Tween { return With(t, s => s.id = stringId); }
        public static T SetId<T>(this T t, int intId) where T : Tween { return With(t, s => s.id = intId); }
        public static T SetId<T>(this T t, object objectId) where T : Tween { return With(t, s => s.id = objectId); }
        public static T SetTarget<T>(this T t, object target) where T : Tween { return With(t, s => s.target = target); }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { return With(t, s => s.loops = loops); }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { return With(t, s => { s.loops = loops; s.loopType = loopType; }); }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { return With(t, s => s.easeType = ease); }
        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween { return With(t, s => s.easeCurve = animCurve); }
        public static T SetEase<T>(this T t, EaseFunction customEase) where T : Tween { return With(t, s => s.customEase = customEase); }
        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween { return With(t, s => { s.easeType = ease; s.easeOvershootOrAmplitude = overshoot; }); }
        public static T SetEase<T>(this T t, Ease ease, float amplitude, float period) where T : Tween
        {
            return With(t, s => { s.easeType = ease; s.easeOvershootOrAmplitude = amplitude; s.easePeriod = period; });
        }
        public static T SetRecyclable<T>(this T t) where T : Tween { return With(t, s => s.recyclable = true); }
        public static T SetRecyclable<T>(this T t, bool recyclable) where T : Tween { return With(t, s => s.recyclable = recyclable); }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { return With(t, s => s.isIndependentUpdate = isIndependentUpdate); }
        public static T SetUpdate<T>(this T t, UpdateType updateType) where T : Tween { return With(t, s => s.updateType = updateType); }
        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate) where T : Tween
        {
            return With(t, s => { s.updateType = updateType; s.isIndependentUpdate = isIndependentUpdate; });
        }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { return With(t, s => s.onStart = action); }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { return With(t, s => s.onPlay = action); }
        public static T OnPause<T>(this T t, TweenCallback action) where T : Tween { return With(t, s => s.onPause = action); }
        public static T OnRewind<T>(this T t, TweenCallback action) where T : Tween { return With(t, s => s.onRewind = action); }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { return With(t, s => s.onUpdate = action); }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { return With(t, s => s.onStepComplete = action); }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { return With(t, s => s.onComplete = action); }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { return With(t, s => s.onKill = action); }
        public static T OnWaypointChange<T>(this T t, TweenCallback<int> action) where T : Tween { return With(t, s => s.onWaypointChange = action); }
        public static T SetAs<T>(this T t, Tween asTween) where T : Tween { t.settings = asTween.settings.Clone(); return t; }
        public static T SetAs<T>(this T t, TweenParams tweenParams) where T : Tween { t.settings = tweenParams.Clone(); return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { return With(t, s => s.delay = delay); }
        public static T SetRelative<T>(this T t) where T : Tween { return With(t, s => s.isRelative = true); }
        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween { return With(t, s => s.isRelative = isRelative); }
        public static T SetSpeedBased<T>(this T t) where T : Tween { return With(t, s => s.isSpeedBased = true); }
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased) where T : Tween { return With(t, s => s.isSpeedBased = isSpeedBased); }
        public static T From<T>(this T t) where T : Tweener { t.isFrom = true; return t; }
        public static T From<T>(this T t, bool isRelative) where T : Tweener { t.isFrom = true; t.settings.isRelative = isRelative; return t; }

        // A sequence part's time: Append/AppendCallback at the end, Join with the last part, Prepend* at 0 (the rest move by an interval).
        public static Sequence Append(this Sequence s, Tween t) { return s.Put(s.End, t); }
        /// <summary>
        /// DOTween's Prepend pushes all existing parts later by the prepended tween's duration.
        /// Here nothing is shifted, so the new part simply overlaps whatever already starts at 0.
        /// </summary>
        public static Sequence Prepend(this Sequence s, Tween t) { return s.Put(0, t); }
        public static Sequence Join(this Sequence s, Tween t) { return s.Put(s.LastAt, t); }
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) { return s.Put(atPosition, t); }
        public static Sequence AppendInterval(this Sequence s, float interval) { s.End += interval; return s; }
        public static Sequence PrependInterval(this Sequence s, float interval) { return s.Shift(interval); }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { return s.Put(s.End, callback); }
        public static Sequence PrependCallback(this Sequence s, TweenCallback callback) { return s.Put(0, callback); }
        public static Sequence InsertCallback(this Sequence s, float atPosition, TweenCallback callback) { return s.Put(atPosition, callback); }

        public static Tweener SetOptions(this TweenerCore<Quaternion, Vector3, QuaternionOptions> t, bool useShortest360Route) { t.plugOptions.useShortest360Route = useShortest360Route; return t; }
        public static Tweener SetOptions(this TweenerCore<float, float, FloatOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Rect, Rect, RectOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Color, Color, ColorOptions> t, bool alphaOnly) { t.plugOptions.alphaOnly = alphaOnly; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3, VectorOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector4, Vector4, VectorOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> t, bool snapping) { t.plugOptions.snapping = snapping; return t; }
        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, AxisConstraint axisConstraint, bool snapping) { return Axis(t, axisConstraint, snapping); }
        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3, VectorOptions> t, AxisConstraint axisConstraint, bool snapping) { return Axis(t, axisConstraint, snapping); }
        public static Tweener SetOptions(this TweenerCore<Vector4, Vector4, VectorOptions> t, AxisConstraint axisConstraint, bool snapping) { return Axis(t, axisConstraint, snapping); }
        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> t, AxisConstraint axisConstraint, bool snapping)
        {
            t.plugOptions.axisConstraint = axisConstraint; t.plugOptions.snapping = snapping; return t;
        }
        public static Tweener SetOptions(this TweenerCore<string, string, StringOptions> t, bool richTextEnabled, ScrambleMode scrambleMode, string scrambleChars)
        {
            t.plugOptions.richTextEnabled = richTextEnabled; t.plugOptions.scrambleMode = scrambleMode; t.plugOptions.scrambleChars = scrambleChars; return t;
        }
        public static TweenerCore<Vector3, Path, PathOptions> SetOptions(this TweenerCore<Vector3, Path, PathOptions> t, AxisConstraint lockPosition, AxisConstraint lockRotation)
        {
            t.plugOptions.lockPositionAxis = lockPosition; t.plugOptions.lockRotationAxis = lockRotation; return t;
        }
        public static TweenerCore<Vector3, Path, PathOptions> SetOptions(this TweenerCore<Vector3, Path, PathOptions> t, bool closePath, AxisConstraint lockPosition, AxisConstraint lockRotation)
        {
            t.plugOptions.isClosedPath = closePath; return SetOptions(t, lockPosition, lockRotation);
        }
        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Vector3 lookAtPosition, Vector3? forwardDirection, Vector3? up)
        {
            t.plugOptions.lookAtPosition = lookAtPosition; return LookAt(t, forwardDirection, up);
        }
        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, Transform lookAtTransform, Vector3? forwardDirection, Vector3? up)
        {
            t.plugOptions.lookAtTransform = lookAtTransform; return LookAt(t, forwardDirection, up);
        }
        public static TweenerCore<Vector3, Path, PathOptions> SetLookAt(this TweenerCore<Vector3, Path, PathOptions> t, float lookAhead, Vector3? forwardDirection, Vector3? up)
        {
            t.plugOptions.lookAhead = lookAhead; return LookAt(t, forwardDirection, up);
        }

        private static Tweener Axis<T>(TweenerCore<T, T, VectorOptions> t, AxisConstraint axisConstraint, bool snapping)
        {
            t.plugOptions.axisConstraint = axisConstraint; t.plugOptions.snapping = snapping; return t;
        }

        private static TweenerCore<Vector3, Path, PathOptions> LookAt(TweenerCore<Vector3, Path, PathOptions> t, Vector3? forwardDirection, Vector3? up)
        {
            t.plugOptions.forward = forwardDirection; t.plugOptions.up = up; return t;
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public TPlugOptions plugOptions;
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions { public bool snapping; }
    public struct RectOptions { public bool snapping; }
    public struct ColorOptions { public bool alphaOnly; }
    public struct QuaternionOptions { public bool useShortest360Route; }
    public struct VectorOptions { public AxisConstraint axisConstraint; public bool snapping; }
    public struct Vector3ArrayOptions { public AxisConstraint axisConstraint; public bool snapping; }
    public struct StringOptions { public bool richTextEnabled; public ScrambleMode scrambleMode; public string scrambleChars; }

    public struct PathOptions
    {
        public bool isClosedPath;
        public AxisConstraint lockPositionAxis, lockRotationAxis;
        public Vector3 lookAtPosition;
        public Transform lookAtTransform;
        public float lookAhead;
        public Vector3? forward, up;
    }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    /// <summary>
    /// This Path is empty in the stub. DOTween's Path holds the waypoints and the lengths that path
    /// tweens follow.
    /// </summary>
    public class Path { }
}
