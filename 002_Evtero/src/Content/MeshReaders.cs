using Evtero.Graphics;
using Evtero.Resource.Mesh;
using Evtero.Resource.SkinnedMesh;

namespace Evtero.Content
{
	/// <summary>
	/// Puts a mesh together with its texture, loaded through the content manager; null when the
	/// texture is not found.
	/// </summary>
	public static class TexturedMeshReader
	{
		public static TexturedMesh BuildType(TexturedMeshResource resource, IContentManager manager)
		{
			if (resource == null) return null;
			var texture = manager.Load<Texture2D>(resource.TextureName);
			return texture != null ? new TexturedMesh(resource.Mesh, texture) : null;
		}
	}

	public static class TexturedSkinnedMeshReader
	{
		public static TexturedSkinnedMesh BuildType(TexturedSkinnedMeshResource resource, IContentManager manager)
		{
			if (resource == null) return null;
			var texture = manager.Load<Texture2D>(resource.TextureName);
			return texture != null ? new TexturedSkinnedMesh(resource.SkinnedMesh, texture) : null;
		}
	}
}
