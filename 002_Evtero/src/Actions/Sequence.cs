/*
 * Runs child actions one after another and steps only the current one. When it finishes, the next
 * child is begun in the same update but is first stepped on the following update. The whole
 * finishes when the last child does.
 */
using System.Collections.Generic;

namespace Evtero.Actions
{
    public class Sequence : AbstractAction
    {
        private int _index;

        public readonly AbstractAction[] ChildActions;

        public Sequence(params AbstractAction[] actions)
        {
            _index = 0;
            ChildActions = actions;
        }

        public Sequence(IReadOnlyList<AbstractAction> actions) : this(actions.GetArray())
        {
        }

        public override void Begin()
        {
            base.Begin();
            _index = 0;
            // Begin needs at least one child; with an empty array index 0 would be out of range.
            ChildActions[_index].Begin();
        }

        public override void End()
        {
            // Ending before completion ends the current child, then begins and ends every
            // remaining child so all of them reach their end state.
            if (!IsDone)
            {
                ChildActions[_index].End();
                for (int i = _index + 1; i < ChildActions.Length; i++)
                {
                    ChildActions[i].Begin();
                    ChildActions[i].End();
                }
                _index = ChildActions.Length - 1;
            }
            base.End();
        }

        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            var cur = ChildActions[_index];
            if (cur.Step(lastupdatetime))
            {
                if (_index < ChildActions.Length-1)
                {
                    _index++;
                    cur = ChildActions[_index];
                    cur.Begin();
                    return false;
                }
                return true;
            }
            return false;
        }

        public override IReadOnlyList<AbstractAction> GetInnerActions()
        {
            return ChildActions;
        }
    }
}
