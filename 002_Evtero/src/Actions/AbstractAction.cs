using System;
using System.Collections.Generic;

namespace Evtero.Actions
{
    /// <summary>
    /// Base of every action. Step adds the frame time to the elapsed time and calls Update; an
    /// Update that returns true ends the action. End runs once per Begin and raises Done.
    /// </summary>
    public abstract class AbstractAction
    {
        static readonly AbstractAction[] NoInnerActions = new AbstractAction[0];

        float _elapsedTime;
        bool _isDone;

        public event Action Beginning;
        public event Action Done;

        public bool IsDone
        {
            get { return _isDone; }
        }

        public float ElapsedTime
        {
            get { return _elapsedTime; }
        }

        public virtual void Begin()
        {
            _elapsedTime = 0;
            _isDone = false;
            if (Beginning != null) Beginning();
        }

        public virtual void End()
        {
            if (_isDone) return;
            _isDone = true;
            if (Done != null) Done();
        }

        /// <summary>
        /// Advances the action by time milliseconds and returns whether it is done.
        /// </summary>
        public bool Step(float time)
        {
            if (_isDone) return true;
            _elapsedTime += time;
            if (Update(_elapsedTime, time) && !_isDone) End();
            return _isDone;
        }

        protected abstract bool Update(float elapsedtime, float lastupdatetime);

        public virtual IReadOnlyList<AbstractAction> GetInnerActions()
        {
            return NoInnerActions;
        }
    }
}
