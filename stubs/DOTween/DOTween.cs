// Stands in for DOTween (DG.Tweening): transform tweens run frame by frame by a hidden runner object.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>A running change of one value from where it stands at its first frame to an end value.</summary>
    public abstract class Tween
    {
        internal float duration;
        internal float elapsed;
        internal bool started;
        internal bool paused;

        /// <summary>Advances by dt seconds; answers false once the tween is over.</summary>
        internal bool Step(float dt)
        {
            // A destroyed target ends the tween without an error, as DOTween does in its safe
            // mode. This stub has no setting to turn that off.
            if (!IsTargetAlive())
            {
                return false;
            }
            if (!started)
            {
                started = true;
                Startup();
            }
            elapsed += dt;
            float t = duration <= 0f || elapsed >= duration ? 1f : elapsed / duration;
            // default ease: out-quad
            Apply(1f - (1f - t) * (1f - t));
            return t < 1f;
        }

        internal abstract bool IsTargetAlive();
        internal abstract void Startup();
        internal abstract void Apply(float eased);
    }

    /// <summary>
    /// Tweener adds nothing here, unlike DOTween's Tweener, which declares methods such as
    /// ChangeEndValue and ChangeStartValue.
    /// </summary>
    public abstract class Tweener : Tween
    {
    }

    public static class DOTween
    {
        static readonly List<Tween> active = new List<Tween>();
        static TweenRunner runner;

        internal static void Add(Tween tween)
        {
            active.Add(tween);
            if (runner == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<TweenRunner>();
            }
        }

        internal static void Update(float dt)
        {
            foreach (var tween in active.ToArray())
            {
                if (!tween.paused && !tween.Step(dt))
                {
                    active.Remove(tween);
                }
            }
        }

        /// <summary>Pauses every running tween; answers how many were paused.</summary>
        public static int PauseAll()
        {
            int paused = 0;
            foreach (var tween in active)
            {
                if (!tween.paused)
                {
                    tween.paused = true;
                    paused++;
                }
            }
            return paused;
        }
    }

    internal class TweenRunner : MonoBehaviour
    {
        void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }

    public static class ShortcutExtensions
    {
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Start(target, duration, () => target.localPosition, v => target.localPosition = v, 1, endValue, snapping);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleX(this Transform target, float endValue, float duration)
        {
            return Start(target, duration, () => target.localScale, v => target.localScale = v, 0, endValue, false);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleY(this Transform target, float endValue, float duration)
        {
            return Start(target, duration, () => target.localScale, v => target.localScale = v, 1, endValue, false);
        }

        static TweenerCore<Vector3, Vector3, VectorOptions> Start(Transform target, float duration, Func<Vector3> getter, Action<Vector3> setter, int axis, float endValue, bool snapping)
        {
            var tween = new TweenerCore<Vector3, Vector3, VectorOptions>(target, getter, setter, axis, endValue, snapping) { duration = duration };
            DOTween.Add(tween);
            return tween;
        }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>Tween of one axis of a Vector3 held by a transform.</summary>
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener
    {
        readonly Transform target;
        readonly Func<Vector3> getter;
        readonly Action<Vector3> setter;
        readonly int axis;
        readonly float endValue;
        readonly bool snapping;
        float startValue;

        internal TweenerCore(Transform target, Func<Vector3> getter, Action<Vector3> setter, int axis, float endValue, bool snapping)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.axis = axis;
            this.endValue = endValue;
            this.snapping = snapping;
        }

        internal override bool IsTargetAlive()
        {
            return target != null;
        }

        internal override void Startup()
        {
            Vector3 v = getter();
            startValue = axis == 0 ? v.x : axis == 1 ? v.y : v.z;
        }

        internal override void Apply(float eased)
        {
            Vector3 v = getter();
            float value = startValue + (endValue - startValue) * eased;
            if (snapping)
            {
                value = (float)Math.Round(value);
            }
            if (axis == 0) v.x = value;
            else if (axis == 1) v.y = value;
            else v.z = value;
            setter(v);
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>
    /// This struct is empty here. DOTween's VectorOptions holds the axis constraint and the
    /// snapping flag, which this stub keeps on the tween instead.
    /// </summary>
    public struct VectorOptions
    {
    }
}
