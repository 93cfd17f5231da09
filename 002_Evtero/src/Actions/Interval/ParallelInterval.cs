/*
 * Groups interval actions that start together. Each step is forwarded to every child, and the
 * group is done once all of them are.
 */
using System.Collections.Generic;

namespace Evtero.Actions.Interval
{
    /// <summary>
    /// Runs its children together; it lasts as long as the longest child.
    /// </summary>
    public class ParallelInterval : AbstractIntervalAction
    {
        public readonly AbstractIntervalAction[] ChildActions;

        public ParallelInterval(params AbstractIntervalAction[] actions)
        {
            ChildActions = actions;
            for (int i = 0; i < actions.Length; i++)
            {
                // The group's duration is the largest child duration: children of 300 and 500 ms
                // give 500. With no children it stays 0.
                if (actions[i].DurationInMilliseconds > DurationInMilliseconds) DurationInMilliseconds = actions[i].DurationInMilliseconds;
            }
        }

        public ParallelInterval(IReadOnlyList<AbstractIntervalAction> actions) : this(actions.GetArray())
        {
        }

        public override void Begin()
        {
            base.Begin();
            for (int i = 0; i < ChildActions.Length; i++) ChildActions[i].Begin();
        }

        public override void End()
        {
            // Children that have already finished return from End without raising Done again.
            for (int i = 0; i < ChildActions.Length; i++) ChildActions[i].End();
            base.End();
        }

        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            var done = true;
            // Uses &= rather than && so that every child is stepped on each pulse, even after one
            // reports it is not done.
            for (int i = 0; i < ChildActions.Length; i++) done &= ChildActions[i].Step(lastupdatetime);
            return done;
        }

        public override IReadOnlyList<AbstractAction> GetInnerActions()
        {
            return ChildActions;
        }
    }
}
