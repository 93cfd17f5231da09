using System;

namespace Evtero.Actions
{
    /// <summary>
    /// Calls a function once on its first step. With doOnEnd, an action ended before that step
    /// still makes the call.
    /// </summary>
    public class FuncAction : Instant.InstantAction
    {
        readonly Action _func;

        public FuncAction(Action func, bool doOnEnd = false) : base(doOnEnd)
        {
            _func = func;
        }

        protected override void Do()
        {
            if (_func != null) _func();
        }
    }

    /// <summary>
    /// Calls a method of a reflected component through its method holder.
    /// </summary>
    public class MethodAction : Instant.InstantAction
    {
        public Components.IMethodHolder Holder;
        public Components.IReflectComponent Instance;

        public MethodAction(bool doOnInterrupt) : base(doOnInterrupt)
        {
        }

        protected override void Do()
        {
            Holder.Invoke(Instance);
        }
    }

    public class MethodParamAction<T> : Instant.InstantAction
    {
        public Components.IMethodHolder<T> Holder;
        public Components.IReflectComponent Instance;
        public T Param;

        public MethodParamAction(bool doOnInterrupt) : base(doOnInterrupt)
        {
        }

        protected override void Do()
        {
            Holder.Invoke(Instance, Param);
        }
    }

    /// <summary>
    /// FuncAction that can stand in a list of interval actions; it takes no time.
    /// </summary>
    public class FuncIntervalAction : Interval.AbstractIntervalAction
    {
        readonly Action _func;
        readonly bool _doOnEnd;
        bool _called;

        public FuncIntervalAction(Action func, bool doOnEnd = false)
        {
            _func = func;
            _doOnEnd = doOnEnd;
        }

        public override void Begin()
        {
            _called = false;
            base.Begin();
        }

        public override void End()
        {
            if (!IsDone && !_called && _doOnEnd) Call();
            base.End();
        }

        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            if (!_called) Call();
            return base.Update(elapsedtime, lastupdatetime);
        }

        void Call()
        {
            _called = true;
            if (_func != null) _func();
        }
    }
}
