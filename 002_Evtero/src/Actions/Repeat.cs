/*
 * Restarts a wrapped action each time it finishes, either TotalIterations times or, when that is
 * 0, with no limit. Loop fires with the count after each restart.
 */
using System;

namespace Evtero.Actions
{
    public class Repeat : AbstractAction
    {
        public readonly int TotalIterations;
        private int _iteration;
        public readonly AbstractAction Action;

        public Repeat(AbstractAction action) : this(action, 0)
        {
        }

        public Repeat(AbstractAction action, int iterations)
        {
            Action = action;
            TotalIterations = iterations;
        }

        public event Action<int> Loop;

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
            if (Action.Step(lastupdatetime))
            {
                // With TotalIterations 2, the first finish sets the count to 1 and restarts, and
                // the second sets it to 2 and returns done. With 0 the count keeps rising and the
                // action restarts again.
                if (_iteration < TotalIterations || TotalIterations == 0) _iteration++;
                if (_iteration != TotalIterations)
                {
                    Action.Begin();
                    if (Loop != null) Loop(Iteration);
                    return false;
                }
                return true;
            }
            return false;
        }
    }
}
