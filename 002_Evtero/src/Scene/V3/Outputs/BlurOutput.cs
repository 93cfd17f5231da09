/*
 * Output adapter that passes each texture it receives to the blur node's renderer.
 */
using Evtero.Graphics;

namespace Evtero.Scene.V3.Outputs
{
	public class BlurOutput: Evtero.Scene.Outputs.IOutput<Texture2D>
	{
		private readonly BlurNode _node;
		
		public BlurOutput(BlurNode node)
		{
			_node = node;
		}
		
		public void SetData(Texture2D data)
		{
			_node.Renderer.Texture = data;
		}
	}
}
