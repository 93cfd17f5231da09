using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Events;

namespace Evtero.Scene.Builders.V3
{
    /// <summary>
    /// Plain data holder with public fields and no validation; CurrentIndex is not kept within the
    /// bounds of Actions.
    /// </summary>
    public class ActionArray
    {
        /// <summary>
        /// Actions for this scene
        /// </summary>
        public AbstractIntervalAction[] Actions;

        /// <summary>
        /// Connectors for this scene
        /// </summary>
        public IConnector[] Connectors;

        /// <summary>
        /// Current index
        /// </summary>
        public int CurrentIndex;
    }
}
