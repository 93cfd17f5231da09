/*
 * Blends two keyframes of per-vertex offsets into render-ready positions and UVs, and caches the
 * result until an input changes. BaseMeshInterpolator keeps the frame indices and blend amounts
 * for the position and UV channels, and each setter ORs in a dirty bit for its channel.
 * MeshInterpolator adds the source Mesh and rebuilds a RenderMesh lazily in GetRenderMesh. Callers
 * set Mesh and the frame fields, then call GetRenderMesh. It recomputes only when a flag is
 * pending and otherwise returns the same cached object.
 */
using Evtero.Utils;
using MathHelper = Evtero.Utils.MathHelper;

namespace Evtero.Graphics
{
    public class BaseMeshInterpolator
    {
        /// <summary>
        /// Shared all-zero offset frame, used when a frame index is negative. It is indexed per
        /// vertex, so this fallback only covers meshes of up to 10000 vertices.
        /// </summary>
        public static readonly Vector2D[] ZeroVectorsArray = new Vector2D[10000];

        protected int _startPosition;
        protected int _endPosition;
        protected float _amountPosition;
        protected int _startUv;
        protected int _endUv;
        protected float _amountUv;
        protected DirtyFlags _dirty;

        public BaseMeshInterpolator()
        {
            // A value of -1 selects ZeroVectorsArray in GetRenderMesh, so a fresh interpolator
            // adds no frame offset. Setting All makes the first GetRenderMesh call build the
            // render mesh.
            _startPosition = -1;
            _startUv = -1;
            _endPosition = -1;
            _endUv = -1;
            _dirty = DirtyFlags.All;
        }

        /// <summary>
        /// Position setters only record the value and mark the Position channel. Nothing checks the
        /// range here, so an index past PositionFrames throws later, inside GetRenderMesh.
        /// </summary>
        public int StartPosition
        {
            get { return _startPosition; }
            set
            {
                _startPosition = value;
                _dirty |= DirtyFlags.Position;
            }
        }

        public int EndPosition
        {
            get { return _endPosition; }
            set
            {
                _endPosition = value;
                _dirty |= DirtyFlags.Position;
            }
        }

        public float AmountPosition
        {
            get { return _amountPosition; }
            set
            {
                _amountPosition = value;
                _dirty |= DirtyFlags.Position;
            }
        }

        /// <summary>
        /// UV setters mirror the position setters but mark TextureCoordinates, so a change to the
        /// UVs alone still passes the dirty check in GetRenderMesh.
        /// </summary>
        public int StartUv
        {
            get { return _startUv; }
            set
            {
                _startUv = value;
                _dirty |= DirtyFlags.TextureCoordinates;
            }
        }

        public int EndUv
        {
            get { return _endUv; }
            set
            {
                _endUv = value;
                _dirty |= DirtyFlags.TextureCoordinates;
            }
        }

        public float AmountUv
        {
            get { return _amountUv; }
            set
            {
                _amountUv = value;
                _dirty |= DirtyFlags.TextureCoordinates;
            }
        }

        /// <summary>
        /// The bits start at 1 &lt;&lt; 1, so None is the only zero value and every set bit falls
        /// inside All.
        /// </summary>
        [System.Flags]
        protected enum DirtyFlags
        {
            None = 0,
            Position = 1 << 1,
            TextureCoordinates = 1 << 2,
            All = Position | TextureCoordinates,
        }
    }

    public class MeshInterpolator : BaseMeshInterpolator
    {
        private Mesh _mesh;
        private RenderMesh _renderMesh;

        public MeshInterpolator()
        {
        }

        /// <summary>
        /// Assigning a mesh, even the same one again, marks both channels dirty, so the next
        /// GetRenderMesh call rebuilds against it.
        /// </summary>
        public Mesh Mesh
        {
            get { return _mesh; }
            set
            {
                _mesh = value;
                _dirty |= DirtyFlags.All;
            }
        }

        /// <summary>
        /// Returns the cached RenderMesh, rebuilding it first when any dirty bit is set. Mesh must
        /// be assigned before the first call, because _mesh.Vertices is read without a check.
        /// </summary>
        public RenderMesh GetRenderMesh()
        {
            if (_dirty != DirtyFlags.None)
            {
                var vertices = _mesh.Vertices;
                // Every non-None value shares a bit with All, so this branch runs on each rebuild.
                // It allocates a new RenderMesh that shares the mesh's Indices array, and it marks
                // both channels so that positions and UVs are both filled below.
                if ((_dirty & DirtyFlags.All) != 0)
                {
                    _dirty = DirtyFlags.All;
                    _renderMesh = new RenderMesh
                    {
                        PrimitiveType = _mesh.PrimitiveType,
                        Indices = _mesh.Indices,
                        Positions = new Vector2D[vertices.Length],
                        TextureCoordinates = new Vector2D[vertices.Length],
                    };
                }
                if ((_dirty & DirtyFlags.Position) != 0)
                {
                    // The result is the base position plus the start offset plus the start-to-end
                    // difference scaled by the amount. For example, pos.X 10, s.X 2, e.X 6 and
                    // amount 0.5 give 10 + 2 + 4 * 0.5 = 14. Nothing clamps the amount, so a value
                    // outside 0 to 1 extrapolates.
                    var startFrame = (_startPosition < 0) ? ZeroVectorsArray : _mesh.PositionFrames[_startPosition];
                    var endFrame = (_endPosition < 0) ? ZeroVectorsArray : _mesh.PositionFrames[_endPosition];
                    var renderPointsResult = _renderMesh.Positions;
                    for (int i = 0; i < vertices.Length; i++)
                    {
                        var pos = vertices[i].Position;
                        var s = startFrame[i];
                        var e = endFrame[i];
                        renderPointsResult[i].X = pos.X + s.X + (e.X - s.X) * _amountPosition;
                        renderPointsResult[i].Y = pos.Y + s.Y + (e.Y - s.Y) * _amountPosition;
                    }
                }
                if ((_dirty & DirtyFlags.TextureCoordinates) != 0)
                {
                    // UVs use the same formula, with the UV frame indices and _amountUv.
                    var startFrame = (_startUv < 0) ? ZeroVectorsArray : _mesh.UvFrames[_startUv];
                    var endFrame = (_endUv < 0) ? ZeroVectorsArray : _mesh.UvFrames[_endUv];
                    var renderUvsResult = _renderMesh.TextureCoordinates;
                    for (int i = 0; i < vertices.Length; i++)
                    {
                        var uv = vertices[i].Uv;
                        var s = startFrame[i];
                        var e = endFrame[i];
                        renderUvsResult[i].X = uv.X + s.X + (e.X - s.X) * _amountUv;
                        renderUvsResult[i].Y = uv.Y + s.Y + (e.Y - s.Y) * _amountUv;
                    }
                }
                // Cleared last, so later calls return the cache unchanged until a setter runs
                // again.
                _dirty = DirtyFlags.None;
            }
            return _renderMesh;
        }
    }
}
