using Evtero.Graphics;

namespace Evtero.Models
{
	/// <summary>
	/// How the vertex colour combines with the texture for a subtree.
	/// </summary>
	public class VertexColorModel : AbstractModel
	{
		public static readonly int IntType = ModelsRegistrator.DefaultModelsRegistrator.VertexColorModelTypeInt;

		public TextureFunction TextureFunction;

		public VertexColorModel()
		{
			TextureFunction = TextureFunction.Modulate;
		}
	}
}
