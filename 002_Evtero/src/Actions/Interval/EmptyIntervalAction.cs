namespace Evtero.Actions.Interval
{
    /// <summary>
    /// Does nothing for its duration: a delay.
    /// </summary>
    public class EmptyIntervalAction : AbstractIntervalAction
    {
        public EmptyIntervalAction()
        {
        }

        public EmptyIntervalAction(float durationInMilliseconds)
        {
            DurationInMilliseconds = (int)durationInMilliseconds;
        }
    }
}
