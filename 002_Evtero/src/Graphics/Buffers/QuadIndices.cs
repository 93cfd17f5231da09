/*
 * Holds a static 16-bit index buffer for drawing quads, filled with the pattern 0-1-2, 0-2-3
 * repeated for each group of four vertices. The index array stays in a field after construction.
 * Init runs once the array is filled, and again in OnContextReady after the index buffer itself is
 * ready.
 */
namespace Evtero.Graphics.Buffers
{
    public sealed partial class QuadIndices : GraphicsObject
    {
        public const int MaxIndices = 65532;

        public const int MaxVertices = 43688;

        private readonly ushort[] _indices;

        public readonly IndexBuffer IndexBuffer;

        public QuadIndices(IGraphicsDevice device) : base(device)
        {
            ushort index = 0;
            _indices = new ushort[MaxIndices];
            // Each quad takes 6 indices and 4 vertices. 65532 / 6 = 10922 quads, and 10922 * 4 =
            // 43688 vertices, which matches MaxVertices. The highest index, 43687, fits in a
            // ushort.
            for (int i = 0; i + 5 < MaxIndices; i += 6, index += 4)
            {
                _indices[i] = index;
                _indices[i + 1] = (ushort)(index + 1);
                _indices[i + 2] = (ushort)(index + 2);
                _indices[i + 3] = index;
                _indices[i + 4] = (ushort)(index + 2);
                _indices[i + 5] = (ushort)(index + 3);
            }

            IndexBuffer = device.CreateIndexBuffer(IndexSize.UnsignedShort, _indices.Length, BufferUsage.Static);
            Init();
        }

        protected override void OnContextLost()
        {
        }

        protected override void OnContextReady()
        {
            IndexBuffer.ContextReady();
            Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IndexBuffer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
