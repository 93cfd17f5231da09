/*
 * Runs interval actions one after another inside one combined interval. Its length is the starting
 * DurationInMilliseconds plus every child's duration. The constructor stores each child's start
 * offset in _times. Update steps the current child, and whenever that child finishes it begins the
 * next one and steps it again at once. Several short children can therefore finish within a single
 * update.
 */
using System.Collections.Generic;

namespace Evtero.Actions.Interval
{
    public class SequenceInterval : AbstractIntervalAction
    {
        /// <summary>
        /// Start offset of each child in milliseconds: from 0 with durations 100, 200 and 50 this
        /// holds 0, 100, 300, and the total becomes 350.
        /// </summary>
        private readonly float[] _times;
        private int _index;

        public readonly AbstractIntervalAction[] ChildActions;

        public SequenceInterval(params AbstractIntervalAction[] actions)
        {
            _index = 0;
            ChildActions = actions;
            _times = new float[actions.Length];
            var t = DurationInMilliseconds;
            for (int i = 0; i < actions.Length; i++)
            {
                _times[i] = t;
                t += actions[i].DurationInMilliseconds;
            }
            DurationInMilliseconds = t;
        }

        public SequenceInterval(IReadOnlyList<AbstractIntervalAction> actions) : this(actions.GetArray())
        {
        }

        public override void Begin()
        {
            base.Begin();
            _index = 0;
            ChildActions[_index].Begin();
        }

        public override void End()
        {
            if (!IsDone)
            {
                // Ending early ends the current child, then begins and ends each later child in
                // order, so every child still reaches its end state.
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
            // Each newly begun child is stepped in this same update with elapsedtime minus its
            // start offset, rather than waiting for the next update.
            while (cur.Step(lastupdatetime))
            {
                if (_index < ChildActions.Length - 1)
                {
                    _index++;
                    cur = ChildActions[_index];
                    cur.Begin();
                    lastupdatetime = elapsedtime - _times[_index];
                    // The clamp keeps a child from being stepped with negative time when
                    // elapsedtime is still before its offset.
                    if (lastupdatetime < 0) lastupdatetime = 0;
                }
                else return true;
            }
            return false;
        }

        public override IReadOnlyList<AbstractAction> GetInnerActions()
        {
            return ChildActions;
        }
    }
}
