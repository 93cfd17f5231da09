using Evtero.Graphics;

namespace Evtero.Resource.Mesh
{
	/// <summary>
	/// A mesh and the name of the texture it is drawn with.
	/// </summary>
	public class TexturedMeshResource
	{
		public readonly string TextureName;
		public readonly Graphics.Mesh Mesh;

		public TexturedMeshResource(string textureName, Graphics.Mesh mesh)
		{
			TextureName = textureName;
			Mesh = mesh;
		}
	}
}
