using System;

namespace Evtero.Utils.Tweeners
{
    /// <summary>
    /// Time functions on the unit interval: each takes the elapsed fraction (0..1) of an action to
    /// its eased progress, with 0 at 0 and 1 at 1.
    /// </summary>
    public static class Linear
    {
        public static readonly Func<float, float> LinearOnUnitIntervalDelegate = LinearOnUnitInterval;

        public static float LinearOnUnitInterval(float t)
        {
            return t;
        }
    }

    public static class Quad
    {
        public static readonly Func<float, float> EaseInOnUnitIntervalDelegate = EaseInOnUnitInterval;
        public static readonly Func<float, float> EaseOutOnUnitIntervalDelegate = EaseOutOnUnitInterval;

        public static float EaseInOnUnitInterval(float t)
        {
            return t * t;
        }

        public static float EaseOutOnUnitInterval(float t)
        {
            return t * (2f - t);
        }
    }

    public static class Elastic
    {
        /// <summary>
        /// Overshoots and settles on 1 in waves of the given period.
        /// </summary>
        public static float EaseOutOnUnitInterval(float t, float period)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            var s = period / 4f;
            return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - s) * (2 * Math.PI) / period) + 1);
        }
    }

    public static class TimeFunctionHelper
    {
        /// <summary>
        /// The one-dimensional cubic Bezier from 0 to 1 with control values p1 and p2.
        /// </summary>
        public static Func<float, float> GetCubicBezierOnUnitInterval(float p1, float p2)
        {
            return s => CubicBezier(p1, p2, s);
        }

        /// <summary>
        /// The inverse of GetCubicBezierOnUnitInterval(p1, p2): takes a curve value back to its
        /// parameter. Needs a curve that rises over the interval (p1 and p2 within 0..1).
        /// </summary>
        public static Func<float, float> GetInverseCubicBezierOnUnitInterval(float p1, float p2)
        {
            return x =>
            {
                if (x <= 0f) return 0f;
                if (x >= 1f) return 1f;
                float lo = 0f, hi = 1f, s = x;
                for (int i = 0; i < 30; i++)
                {
                    var v = CubicBezier(p1, p2, s);
                    if (Math.Abs(v - x) < 1e-6f) break;
                    if (v < x) lo = s; else hi = s;
                    s = (lo + hi) * 0.5f;
                }
                return s;
            };
        }

        public static Func<float, float> GetParametricEaseInOnUnitInterval(float a)
        {
            return t => a * t * t - a * t + t;
        }

        public static Func<float, float> GetParametricEaseOutOnUnitInterval(float a)
        {
            return t => -a * t * t + a * t + t;
        }

        static float CubicBezier(float p1, float p2, float s)
        {
            var r = 1f - s;
            return 3f * r * r * s * p1 + 3f * r * s * s * p2 + s * s * s;
        }
    }
}
