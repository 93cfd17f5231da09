using Evtero.Graphics;
using Evtero.Graphics.Batching;
using Evtero.Models;

namespace Evtero.Renderers
{
    /// <summary>
    /// Fills vertex and index arrays for the mesh batch from a render mesh's positions and
    /// texture coordinates; a triangle strip is turned into a list. The arrays grow as needed.
    /// </summary>
    public abstract class AbstractMeshRenderer
    {
        public Texture2D Texture;

        protected VertexPosition2DColorTexture[] Vertices = new VertexPosition2DColorTexture[0];
        protected ushort[] Indices = new ushort[0];

        protected int FillIndices(PrimitiveType primitiveType, int[] indices)
        {
            int count = primitiveType == PrimitiveType.TriangleStrip ? System.Math.Max(0, indices.Length - 2) * 3 : indices.Length;
            if (Indices.Length < count) Indices = new ushort[count];
            if (primitiveType != PrimitiveType.TriangleStrip)
            {
                for (int i = 0; i < count; i++) Indices[i] = (ushort)indices[i];
                return count;
            }
            for (int i = 0, n = 0; i + 2 < indices.Length; i++)
            {
                // Every other triangle of a strip is wound the other way.
                bool odd = (i & 1) != 0;
                Indices[n++] = (ushort)indices[i];
                Indices[n++] = (ushort)indices[odd ? i + 2 : i + 1];
                Indices[n++] = (ushort)indices[odd ? i + 1 : i + 2];
            }
            return count;
        }

        protected void EnsureVertices(int count)
        {
            if (Vertices.Length < count) Vertices = new VertexPosition2DColorTexture[count];
        }
    }

    /// <summary>
    /// Draws the interpolated mesh of MeshInterpolator with Texture, placed at the position and
    /// turned by the transform around the origin. Nothing is drawn without a mesh.
    /// </summary>
    public class MeshRenderer : AbstractMeshRenderer
    {
        public readonly MeshInterpolator MeshInterpolator = new MeshInterpolator();

        public void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, MeshBatch meshBatch)
        {
            if (MeshInterpolator.Mesh == null) return;
            var mesh = MeshInterpolator.GetRenderMesh();
            var positions = mesh.Positions;
            EnsureVertices(positions.Length);
            for (int i = 0; i < positions.Length; i++)
            {
                var local = positions[i] - origin;
                Matrix2D.Multiply(ref transform, ref local, out local);
                Vertices[i].Position = position + local;
                Vertices[i].Color = color;
                Vertices[i].TextureCoordinates = mesh.TextureCoordinates[i];
            }
            var indexCount = FillIndices(mesh.PrimitiveType, mesh.Indices);
            meshBatch.Draw(Texture, Vertices, positions.Length, Indices, indexCount);
        }
    }

    /// <summary>
    /// Draws the interpolated skinned mesh with Texture: each vertex is the weighted sum of its
    /// bone vertices, each placed by the world transform and position of its bone model.
    /// Nothing is drawn without a mesh.
    /// </summary>
    public class SkinnedMeshRenderer : AbstractMeshRenderer
    {
        public readonly SkinnedMeshInterpolator SkinnedMeshInterpolator = new SkinnedMeshInterpolator();
        public TransformModel[] BoneModels = new TransformModel[0];

        public void Draw(Color color, MeshBatch meshBatch)
        {
            if (SkinnedMeshInterpolator.SkinnedMesh == null) return;
            var mesh = SkinnedMeshInterpolator.GetRenderMesh();
            var skinned = mesh.SkinnedVertices;
            EnsureVertices(skinned.Length);
            int b = 0;
            for (int i = 0; i < skinned.Length; i++)
            {
                var sum = Vector2D.Zero;
                for (int max = b + skinned[i].BoneVertexCount; b < max; b++)
                {
                    var bone = BoneModels[mesh.BoneVertices[b].BoneIndex];
                    var local = mesh.Positions[b];
                    Matrix2D.Multiply(ref bone.worldTransform, ref local, out local);
                    sum += (bone.worldPosition + local) * mesh.BoneVertices[b].Weight;
                }
                Vertices[i].Position = sum;
                Vertices[i].Color = color;
                Vertices[i].TextureCoordinates = mesh.TextureCoordinates[i];
            }
            var indexCount = FillIndices(mesh.PrimitiveType, mesh.Indices);
            meshBatch.Draw(Texture, Vertices, skinned.Length, Indices, indexCount);
        }
    }
}
