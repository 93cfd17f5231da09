/*
 * Output adapter that passes each texture it receives to the skinned mesh node's
 * SkinnedMeshRenderer.
 */
using Evtero.Graphics;

namespace Evtero.Scene.V3.Outputs
{
	public class SkinnedMeshOutput: Evtero.Scene.Outputs.IOutput<Texture2D>
	{
		private readonly SkinnedMeshRendererNode _node;
		
		public SkinnedMeshOutput(SkinnedMeshRendererNode node)
		{
			_node = node;
		}
		
		public void SetData(Texture2D data)
		{
			_node.SkinnedMeshRenderer.Texture = data;
		}
	}
}
