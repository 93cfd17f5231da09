/*
 * Holds a static four-vertex buffer for the unit square, with each vertex's position equal to its
 * texture coordinate. The stride is the marshalled size of VertexPosition2DTexture. Init runs at
 * construction and again in OnContextReady, after the vertex buffer's ContextReady.
 */
using System.Runtime.InteropServices;

namespace Evtero.Graphics.Buffers
{
    public partial class QuadVertices : GraphicsObject
    {
        private readonly VertexPosition2DTexture[] _vertices;

        public readonly VertexBuffer VertexBuffer;

        public QuadVertices(IGraphicsDevice device) : base(device)
        {
            VertexBuffer = device.CreateVertexBuffer(Marshal.SizeOf(typeof(VertexPosition2DTexture)), 4, BufferUsage.Static);
            _vertices = new VertexPosition2DTexture[4];
            // The vertex order (0,1), (0,0), (1,0), (1,1) fits the 0-1-2, 0-2-3 index pattern in
            // QuadIndices. It yields two triangles that together cover the whole square.
            _vertices[0].Position = new Vector2D(0, 1);
            _vertices[0].TextureCoordinates = new Vector2D(0, 1);
            _vertices[1].Position = new Vector2D(0, 0);
            _vertices[1].TextureCoordinates = new Vector2D(0, 0);
            _vertices[2].Position = new Vector2D(1, 0);
            _vertices[2].TextureCoordinates = new Vector2D(1, 0);
            _vertices[3].Position = new Vector2D(1, 1);
            _vertices[3].TextureCoordinates = new Vector2D(1, 1);
            Init();
        }

        protected override void OnContextLost()
        {
        }

        protected override void OnContextReady()
        {
            VertexBuffer.ContextReady();
            Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                VertexBuffer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
