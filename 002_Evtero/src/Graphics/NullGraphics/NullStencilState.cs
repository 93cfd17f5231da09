/*
 * Stencil state that only hands device and description to the StencilState base and does nothing
 * when the graphics context is lost or becomes ready.
 */
using Evtero.Graphics.States;

namespace Evtero.Graphics.NullGraphics
{
	public class NullStencilState : StencilState
	{
		public NullStencilState(IGraphicsDevice device, StencilDescription description) : base(device, description)
		{
		}

		protected override void OnContextLost()
		{
		}

		protected override void OnContextReady()
		{
		}
	}
}
