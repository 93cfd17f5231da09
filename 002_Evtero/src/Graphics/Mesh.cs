/*
 * Holds the source data of a frame-animated mesh. It keeps index and vertex arrays plus per-frame
 * tables of position and UV offsets, indexed by frame and then by vertex. MeshInterpolator blends
 * these tables into a RenderMesh.
 */
namespace Evtero.Graphics
{
    public class Mesh
    {
        public readonly PrimitiveType PrimitiveType;
        public readonly int[] Indices;
        public readonly MeshVertex[] Vertices;
        public readonly Vector2D[][] PositionFrames;
        public readonly Vector2D[][] UvFrames;

        public Mesh(PrimitiveType primitiveType, int[] indices, MeshVertex[] vertices, Vector2D[][] posFrames,
            Vector2D[][] uvFrames)
        {
            PrimitiveType = primitiveType;
            Indices = indices;
            Vertices = vertices;
            PositionFrames = posFrames;
            UvFrames = uvFrames;
        }
    }
}
