/*
 * Projection state of the null backend. It only passes its description to the ProjectionState base
 * and takes no device.
 */
using Evtero.Graphics.States;

namespace Evtero.Graphics.NullGraphics
{
    public class NullProjectionState : ProjectionState
    {
        public NullProjectionState(ProjectionDescription description) : base(description)
        {
        }
    }
}
