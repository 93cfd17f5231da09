/*
 * Output adapter that writes each Texture2D it receives into the mask texture of the wrapped
 * node's MaskModel.
 */
using Evtero.Graphics;
using Evtero.Scene.Outputs;
using Evtero.Scene.V3;

namespace Evtero.Scene.V3.Outputs
{
	public class MaskModelNodeOutput : IOutput<Texture2D>
	{
		private readonly MaskModelNode _node;

		public MaskModelNodeOutput(MaskModelNode node)
		{
			_node = node;
		}

		#region ( IOutput<Texture> members)

		public void SetData(Texture2D data)
		{
			_node.MaskModel.MaskTexture = data;
		}
		#endregion
	}
}
