/*
 * Drives a value between two ends as the action steps. Each Update turns the total elapsed time
 * into a 0..1 fraction, eases it when TimeFunction is set, interpolates it and passes the result
 * to OnValueChange. InterpolateProperty overrides OnValueChange to write a component property
 * before the event fires. The With methods return the same object, so they can be chained before
 * Begin.
 */
using System;

namespace Evtero.Actions.Interval
{
    /// <summary>
    /// Moves a value from StartValue to EndValue over the duration and reports each value through
    /// ValueChange. TimeFunction, when set, eases the elapsed fraction before it is interpolated.
    /// Ending the action early reports the end value.
    /// </summary>
    public class InterpolateIntervalAction<T> : AbstractIntervalAction
    {
        /// <summary>
        /// The last fraction applied; Begin sets it to -1 so End can tell that nothing has been
        /// applied yet.
        /// </summary>
        float _progress;

        public T StartValue;
        public T EndValue;
        public Func<T, T, float, T> InterpolateFunction;
        public Func<float, float> TimeFunction;

        public event Action<T> ValueChange;

        public InterpolateIntervalAction<T> WithParameters(float duration, T startValue, T endValue, Func<T, T, float, T> interpolateFunction, Action<T> valueChange)
        {
            // The cast drops fractions of a millisecond: 16.7 becomes 16.
            DurationInMilliseconds = (int)duration;
            StartValue = startValue;
            EndValue = endValue;
            InterpolateFunction = interpolateFunction;
            // Adds to any handlers already subscribed rather than replacing them.
            if (valueChange != null) ValueChange += valueChange;
            return this;
        }

        public InterpolateIntervalAction<T> WithInterpolateFunction(Func<T, T, float, T> interpolateFunction)
        {
            InterpolateFunction = interpolateFunction;
            return this;
        }

        public InterpolateIntervalAction<T> WithTimeFunction(Func<float, float> timeFunction)
        {
            TimeFunction = timeFunction;
            return this;
        }

        public override void Begin()
        {
            _progress = -1;
            base.Begin();
        }

        public override void End()
        {
            // When Update has just reached the end, progress is already 1, so the automatic End
            // applies nothing twice.
            if (!IsDone && _progress < 1) Apply(1f);
            base.End();
        }

        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            // With a 500 ms duration, an elapsed time of 250 gives 0.5, which Quad ease-in turns
            // into 0.25.
            Apply(GetProgress(elapsedtime));
            return base.Update(elapsedtime, lastupdatetime);
        }

        void Apply(float progress)
        {
            _progress = progress;
            var t = TimeFunction != null ? TimeFunction(progress) : progress;
            OnValueChange(InterpolateFunction(StartValue, EndValue, t));
        }

        protected virtual void OnValueChange(T value)
        {
            if (ValueChange != null) ValueChange(value);
        }
    }

    /// <summary>
    /// Interpolates one reflected property of a component.
    /// </summary>
    public class InterpolateProperty<T> : InterpolateIntervalAction<T>
    {
        public Components.IPropertyHolder<T> Holder;
        public Components.IReflectComponent Instance;

        protected override void OnValueChange(T value)
        {
            if (Holder != null) Holder.Set(Instance, value);
            base.OnValueChange(value);
        }
    }
}
