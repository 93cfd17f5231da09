/*
 * Pairs a mesh with a texture and holds one reference on the texture for its lifetime. The
 * reference is added on construction and released only when the mesh is disposed explicitly.
 */
using Evtero.Utils;

namespace Evtero.Graphics
{
    public class TexturedMesh : DisposableResource
    {
        public readonly Mesh Mesh;
        public readonly Texture2D Texture;

        public TexturedMesh(Mesh mesh, Texture2D texture)
        {
            Mesh = mesh;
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
