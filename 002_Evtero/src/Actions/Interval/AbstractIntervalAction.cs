namespace Evtero.Actions.Interval
{
    /// <summary>
    /// An action with a duration: it is done once its elapsed time reaches the duration.
    /// </summary>
    public abstract class AbstractIntervalAction : AbstractAction
    {
        public int DurationInMilliseconds;

        public float DurationInSeconds
        {
            get { return DurationInMilliseconds / 1000f; }
            set { DurationInMilliseconds = (int)(value * 1000f); }
        }

        /// <summary>
        /// The elapsed part of the duration, from 0 to 1; an action with no duration is at 1.
        /// </summary>
        protected float GetProgress(float elapsedtime)
        {
            if (DurationInMilliseconds <= 0 || elapsedtime >= DurationInMilliseconds) return 1f;
            return elapsedtime < 0 ? 0f : elapsedtime / DurationInMilliseconds;
        }

        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            return elapsedtime >= DurationInMilliseconds;
        }
    }
}
