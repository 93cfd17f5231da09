/*
 * Output adapter that passes each texture it receives to the mesh node's MeshRenderer.
 */
using Evtero.Graphics;

namespace Evtero.Scene.V3.Outputs
{
	public class MeshOutput: Evtero.Scene.Outputs.IOutput<Texture2D>
	{
		private readonly MeshRendererNode _node;
		
		public MeshOutput(MeshRendererNode node)
		{
			_node = node;
		}
		
		public void SetData(Texture2D data)
		{
			_node.MeshRenderer.Texture = data;
		}
	}
}
