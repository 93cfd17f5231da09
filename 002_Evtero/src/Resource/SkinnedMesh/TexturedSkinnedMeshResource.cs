/*
 * Pairs a texture name with a skinned mesh, held in read-only fields that only the constructor
 * sets.
 */
using Evtero.Graphics;

namespace Evtero.Resource.SkinnedMesh
{
    public class TexturedSkinnedMeshResource
    {
        public readonly string TextureName;
        /// <summary>
        /// The Graphics. qualifier is required here, because the bare name SkinnedMesh would
        /// resolve to the enclosing namespace.
        /// </summary>
        public readonly Graphics.SkinnedMesh SkinnedMesh;

        public TexturedSkinnedMeshResource(string textureName, Graphics.SkinnedMesh skinnedMesh)
        {
            TextureName = textureName;
            SkinnedMesh = skinnedMesh;
        }
    }
}
