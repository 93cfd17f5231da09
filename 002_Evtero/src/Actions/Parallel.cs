/*
 * Runs all child actions together. Begin and End go to every child in array order, and each update
 * steps every child with the same time. The whole is done only once every child's Step reports
 * done in the same update.
 */
using System.Collections.Generic;

namespace Evtero.Actions
{
    public class Parallel : AbstractAction
    {
        public readonly AbstractAction[] ChildActions;

        public Parallel(params AbstractAction[] actions)
        {
            ChildActions = actions;
        }

        public Parallel(IReadOnlyList<AbstractAction> actions) : this(actions.GetArray())
        {
        }

        public override void Begin()
        {
            base.Begin();
            var n = ChildActions.Length;
            for (int i = 0; i < n; i++)
            {
                ChildActions[i].Begin();
            }
        }

        public override void End()
        {
            var n = ChildActions.Length;
            for (int i = 0; i < n; i++)
            {
                ChildActions[i].End();
            }
            base.End();
        }

        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            var done = true;
            for (int i = 0; i < ChildActions.Length; i++)
            {
                // The non-short-circuit &= still calls Step on later children after an earlier one
                // has reported not done, so every child advances on each update.
                done &= ChildActions[i].Step(lastupdatetime);
            }
            return done;
        }

        public override IReadOnlyList<AbstractAction> GetInnerActions()
        {
            return ChildActions;
        }
    }
}
