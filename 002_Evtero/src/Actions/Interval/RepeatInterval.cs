/*
 * Replays one child interval action, counting completed runs in Iteration.
 */
using System.Collections.Generic;

namespace Evtero.Actions.Interval
{
    /// <summary>
    /// Plays its child Iterations times in a row; 0 repeats without end.
    /// </summary>
    public class RepeatInterval : AbstractIntervalAction
    {
        public readonly AbstractIntervalAction Action;
        public int Iterations;
        int _iteration;

        public RepeatInterval(AbstractIntervalAction action, int iterations)
        {
            Action = action;
            Iterations = iterations;
            // A child of 200 ms with 3 iterations gives 600. With 0 iterations, which repeats
            // without end, the duration is 0.
            DurationInMilliseconds = action.DurationInMilliseconds * iterations;
        }

        public int Iteration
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
            // The child is stepped with the frame time. Time past its end in the finishing step is
            // not carried into the next run.
            if (Action.Step(lastupdatetime))
            {
                _iteration++;
                // With Iterations 3, the third completion returns true and ends the repeat.
                if (Iterations != 0 && _iteration >= Iterations) return true;
                // Begin resets the child's elapsed time to 0 for the next run.
                Action.Begin();
            }
            return false;
        }

        public override IReadOnlyList<AbstractAction> GetInnerActions()
        {
            return new[] { Action };
        }
    }
}
