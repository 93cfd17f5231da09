/*
 * Adapts any action to the interval API by forwarding Begin, End and stepping to the wrapped
 * action.
 */
using System.Collections.Generic;

namespace Evtero.Actions.Interval
{
    /// <summary>
    /// Lets a plain action stand where an interval action is wanted; it ends with the inner
    /// action.
    /// </summary>
    public class IntervalAction : AbstractIntervalAction
    {
        public readonly AbstractAction Action;

        public IntervalAction(AbstractAction action)
        {
            Action = action;
        }

        public override void Begin()
        {
            base.Begin();
            Action.Begin();
        }

        public override void End()
        {
            Action.End();
            base.End();
        }

        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            // Passes the frame time on, because the inner action adds up its own elapsed time. The
            // wrapper ends when the inner action does, and its own DurationInMilliseconds stays 0.
            return Action.Step(lastupdatetime);
        }

        public override IReadOnlyList<AbstractAction> GetInnerActions()
        {
            return new[] { Action };
        }
    }

    public static class IntervalActionExtension
    {
        public static AbstractIntervalAction AsInterval(this AbstractAction action)
        {
            // Interval actions are returned as they are; any other action gets wrapped.
            return action as AbstractIntervalAction ?? new IntervalAction(action);
        }
    }
}
