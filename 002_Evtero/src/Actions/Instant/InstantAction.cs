namespace Evtero.Actions.Instant
{
    /// <summary>
    /// An action that does its work on its first step and is done in that same step. An action
    /// ended before its first step does the work only when doOnEnd is set.
    /// </summary>
    public abstract class InstantAction : AbstractAction
    {
        readonly bool _doOnEnd;
        bool _done;

        protected InstantAction(bool doOnEnd)
        {
            _doOnEnd = doOnEnd;
        }

        protected abstract void Do();

        public override void Begin()
        {
            _done = false;
            base.Begin();
        }

        public override void End()
        {
            if (!IsDone && !_done && _doOnEnd)
            {
                _done = true;
                Do();
            }
            base.End();
        }

        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            if (!_done)
            {
                _done = true;
                Do();
            }
            return true;
        }
    }
}
