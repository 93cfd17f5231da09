/*
 * Output adapter that passes each texture it receives to the glow node's renderer.
 */
using Evtero.Graphics;

namespace Evtero.Scene.V3.Outputs
{
	public class GlowOutput: Evtero.Scene.Outputs.IOutput<Texture2D>
	{
		private readonly GlowNode _node;
		
		public GlowOutput(GlowNode node)
		{
			_node = node;
		}

		public void SetData(Texture2D data)
		{
			_node.Renderer.Texture = data;
		}
	}
}
