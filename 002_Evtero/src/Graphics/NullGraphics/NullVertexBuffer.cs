/*
 * Vertex buffer of the null backend. Construction goes through the VertexBuffer base with stride,
 * count and usage, full and partial uploads are dropped, and mapping returns no memory.
 */
using System;
using Evtero.Graphics.Buffers;

namespace Evtero.Graphics.NullGraphics
{
    class NullVertexBuffer : VertexBuffer
    {
        public NullVertexBuffer(IGraphicsDevice device, int stride, int vertexCount, BufferUsage usage)
            : base(device, stride, vertexCount, usage)
        {
        }

        /// <summary>
        /// Returns IntPtr.Zero, so a caller of Map must not write through the pointer it gets.
        /// </summary>
        protected override IntPtr MapInternal(BufferMapMode mapMode)
        {
            return IntPtr.Zero;
        }

        protected override void UnMapInternal()
        {
        }

        protected override void SetDataInternal(IntPtr data, int vertexCount)
        {
        }

        protected override void SetSubDataInternal(IntPtr data, int offset, int vertexCount)
        {
        }

        protected override void OnContextLost()
        {
            throw new NotImplementedException();
        }

        protected override void OnContextReady()
        {
            throw new NotImplementedException();
        }
    }
}
