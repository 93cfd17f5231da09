/*
 * Blend state for the null graphics backend. Its constructor only forwards the device and
 * description to the shared BlendState base.
 */
using System;

namespace Evtero.Graphics.NullGraphics
{
    public class NullBlendState : Evtero.Graphics.States.BlendState
    {
        public NullBlendState(IGraphicsDevice device, Evtero.Graphics.States.BlendDescription description)
            : base(device, description)
        {
        }

        protected override void OnContextLost()
        {
            throw new NotImplementedException();
        }

        protected override void OnContextReady()
        {
            throw new NotImplementedException();
        }
    }
}
