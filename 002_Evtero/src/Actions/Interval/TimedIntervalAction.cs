/*
 * Wraps one action and restarts it each time it finishes, for as long as the wrapper's own
 * interval lasts. The float constructor truncates that duration to whole milliseconds. Iterations
 * caps the restarts, and 0 means no cap. Each restart raises Loop with the new count. Completion
 * is decided by the base Update, not by the inner action.
 */
using System;
using System.Collections.Generic;

namespace Evtero.Actions.Interval
{
    public class TimedIntervalAction : AbstractIntervalAction
    {
        private uint _iteration;
        public readonly AbstractAction Action;
        public int Iterations;

        public TimedIntervalAction(AbstractAction action, float duration)
        {
            Action = action;
            DurationInMilliseconds = (int) duration;
        }

        public TimedIntervalAction(AbstractAction action)
        {
            Action = action;
        }

        public event Action<uint> Loop;

        public uint Iteration
        {
            get { return _iteration; }
        }

        public override void Begin()
        {
            base.Begin();
            _iteration = 0;
            Action.Begin();
        }

        public override void End()
        {
            Action.End();
            base.End();
        }

        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            if (Action.Step(lastupdatetime))
            {
                _iteration++;
                // With Iterations 3, the first and second finishes restart the inner action, and
                // the third leaves it finished while the interval keeps running.
                if (_iteration < Iterations || Iterations == 0)
                {
                    Action.Begin();
                    if (Loop != null) Loop(Iteration);
                }
            }
            return base.Update(elapsedtime, lastupdatetime);
        }

        public override IReadOnlyList<AbstractAction> GetInnerActions()
        {
            return new[] {Action};
        }
    }
}
