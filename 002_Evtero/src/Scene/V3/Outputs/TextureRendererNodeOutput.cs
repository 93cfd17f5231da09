/*
 * Output adapter that writes each Texture2D it receives into the texture of the wrapped node's
 * TextureRenderer.
 */
using Evtero.Graphics;

namespace Evtero.Scene.V3.Outputs
{
	public class TextureRendererNodeOutput : Scene.Outputs.IOutput<Texture2D>
	{
		private readonly TextureRendererNode _node;

		public TextureRendererNodeOutput(TextureRendererNode node)
		{
			_node = node;
		}

		#region ( IOutput<Texture> members )

		public void SetData(Texture2D data)
		{
			_node.TextureRenderer.Texture = data;
		}
		#endregion
	}
}
