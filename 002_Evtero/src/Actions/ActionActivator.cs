namespace Evtero.Actions
{
    /// <summary>
    /// Plays one action on a frame pulse: Start begins it and steps it with each pulse until it
    /// is done; Stop leaves it where it is, End ends it at once.
    /// </summary>
    public class ActionActivator
    {
        readonly IFramePulse _framePulse;
        bool _running;

        public AbstractAction Action;

        public ActionActivator(IFramePulse framePulse)
        {
            _framePulse = framePulse;
        }

        public bool IsRunning
        {
            get { return _running; }
        }

        public void Start()
        {
            if (Action == null) return;
            Action.Begin();
            Subscribe();
        }

        public void Stop()
        {
            Unsubscribe();
        }

        public void End()
        {
            Unsubscribe();
            if (Action != null) Action.End();
        }

        void Subscribe()
        {
            if (_running || _framePulse == null) return;
            _running = true;
            _framePulse.FramePulsate += OnPulse;
        }

        void Unsubscribe()
        {
            if (!_running) return;
            _running = false;
            _framePulse.FramePulsate -= OnPulse;
        }

        void OnPulse(float time)
        {
            var action = Action;
            if (action == null || action.Step(time)) Unsubscribe();
        }
    }
}
