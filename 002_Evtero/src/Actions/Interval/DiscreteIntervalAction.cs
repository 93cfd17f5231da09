using System;

namespace Evtero.Actions.Interval
{
    /// <summary>
    /// Sets StartValue as it begins and holds it for the duration.
    /// </summary>
    public class DiscreteIntervalAction<T> : AbstractIntervalAction
    {
        public T StartValue;

        public event Action<T> ValueChange;

        public override void Begin()
        {
            base.Begin();
            OnValueChange(StartValue);
        }

        protected virtual void OnValueChange(T value)
        {
            if (ValueChange != null) ValueChange(value);
        }
    }

    /// <summary>
    /// Sets one reflected property of a component.
    /// </summary>
    public class DiscreteProperty<T> : DiscreteIntervalAction<T>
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
