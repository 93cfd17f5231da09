/*
 * Skinned-mesh counterpart of MeshInterpolator. It blends two keyframes into a cached
 * RenderSkinnedMesh, using the frame indices, amounts and dirty flags kept by
 * BaseMeshInterpolator. Positions are computed per bone vertex, taking each skinned vertex's
 * BoneVertexCount bone vertices in order. UVs are computed per skinned vertex. The returned object
 * shares the source mesh's Indices, BoneVertices and SkinnedVertices arrays.
 */
using Evtero.Utils;
using MathHelper = Evtero.Utils.MathHelper;

namespace Evtero.Graphics
{
    public class SkinnedMeshInterpolator : BaseMeshInterpolator
    {
        private SkinnedMesh _mesh;
        private RenderSkinnedMesh _renderMesh;

        public SkinnedMeshInterpolator()
        {
        }

        /// <summary>
        /// Assigning the mesh marks both channels dirty. It must be set before GetRenderMesh, which
        /// reads it without a check.
        /// </summary>
        public SkinnedMesh SkinnedMesh
        {
            get { return _mesh; }
            set
            {
                _mesh = value;
                _dirty |= DirtyFlags.All;
            }
        }

        public RenderSkinnedMesh GetRenderMesh()
        {
            if (_dirty != DirtyFlags.None)
            {
                var boneVertices = _mesh.BoneVertices;
                var skinnedVertices = _mesh.SkinnedVertices;
                // As in MeshInterpolator, any pending bit reaches this branch. Each rebuild
                // allocates a new result, sized by bone vertices for positions and by skinned
                // vertices for UVs, and recomputes both channels.
                if ((_dirty & DirtyFlags.All) != 0)
                {
                    _dirty = DirtyFlags.All;
                    _renderMesh = new RenderSkinnedMesh
                    {
                        PrimitiveType = _mesh.PrimitiveType,
                        Indices = _mesh.Indices,
                        Positions = new Vector2D[boneVertices.Length],
                        TextureCoordinates = new Vector2D[skinnedVertices.Length],
                        BoneVertices = boneVertices,
                        SkinnedVertices = skinnedVertices,
                    };
                }
                if ((_dirty & DirtyFlags.Position) != 0)
                {
                    var startFrame = (_startPosition < 0) ? ZeroVectorsArray : _mesh.PositionFrames[_startPosition];
                    var endFrame = (_endPosition < 0) ? ZeroVectorsArray : _mesh.PositionFrames[_endPosition];
                    var renderPointsResult = _renderMesh.Positions;
                    int indexColumn = 0;
                    int indexColumnNext = 0;
                    for (int i = 0; i < skinnedVertices.Length; i++)
                    {
                        var vertex = skinnedVertices[i];
                        // Bone vertices are laid out in runs, one run per skinned vertex; counts
                        // of 2 and 1 use bone vertices 0 and 1, then 2. indexColumnNext carries
                        // across iterations, so frames are indexed by bone vertex, and all runs
                        // together must fit within BoneVertices and both position frames.
                        for (int max = vertex.BoneVertexCount + indexColumnNext; indexColumnNext < max; indexColumnNext++)
                        {
                            var s = startFrame[indexColumnNext];
                            var e = endFrame[indexColumnNext];
                            var pos = boneVertices[indexColumnNext].Position;
                            renderPointsResult[indexColumnNext].X = pos.X + s.X + (e.X - s.X) * _amountPosition;
                            renderPointsResult[indexColumnNext].Y = pos.Y + s.Y + (e.Y - s.Y) * _amountPosition;
                        }
                    }
                }
                if ((_dirty & DirtyFlags.TextureCoordinates) != 0)
                {
                    // UV frames are indexed per skinned vertex, unlike the position frames.
                    var startFrame = (_startUv < 0) ? ZeroVectorsArray : _mesh.UvFrames[_startUv];
                    var endFrame = (_endUv < 0) ? ZeroVectorsArray : _mesh.UvFrames[_endUv];
                    var renderUvsResult = _renderMesh.TextureCoordinates;
                    for (int i = 0; i < skinnedVertices.Length; i++)
                    {
                        var uv = skinnedVertices[i].Uv;
                        var s = startFrame[i];
                        var e = endFrame[i];
                        renderUvsResult[i].X = uv.X + s.X + (e.X - s.X) * _amountUv;
                        renderUvsResult[i].Y = uv.Y + s.Y + (e.Y - s.Y) * _amountUv;
                    }
                }
                _dirty = DirtyFlags.None;
            }
            return _renderMesh;
        }
    }
}
