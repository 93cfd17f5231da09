/*
 * Rasterizer state of the null backend. Its constructor hands the device and description to the
 * RasterizerState base and holds nothing of its own.
 */
using System;
using Evtero.Graphics.States;

namespace Evtero.Graphics.NullGraphics
{
    public class NullRasterizerState : RasterizerState
    {
        public NullRasterizerState(IGraphicsDevice device, RasterizerDescription description)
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
