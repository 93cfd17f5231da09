using Evtero.Utils;

namespace Evtero.Graphics
{
	/// <summary>
	/// A skinned mesh with its texture; holds a reference on the texture until disposed.
	/// </summary>
	public class TexturedSkinnedMesh : DisposableResource
	{
		public readonly SkinnedMesh SkinnedMesh;
		public readonly Texture2D Texture;

		public TexturedSkinnedMesh(SkinnedMesh skinnedMesh, Texture2D texture)
		{
			SkinnedMesh = skinnedMesh;
			Texture = texture;
			Texture.AddReference();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Texture.Release();
			base.Dispose(disposing);
		}
	}
}
