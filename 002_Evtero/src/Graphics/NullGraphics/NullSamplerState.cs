/*
 * Sampler state of the null backend. Its constructor hands the device and description to the
 * SamplerState base and holds nothing of its own.
 */
using System;
using Evtero.Graphics.States;

namespace Evtero.Graphics.NullGraphics
{
    public class NullSamplerState : SamplerState
    {
        public NullSamplerState(IGraphicsDevice device, SamplerDescription description)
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
