/*
 * Index buffer of the null backend. It is created through the shared IndexBuffer base with size,
 * count and usage. Full and partial index uploads are accepted and dropped, and losing the context
 * needs no work because the class holds nothing of its own.
 */
using System;
using Evtero.Graphics.Buffers;

namespace Evtero.Graphics.NullGraphics
{
    public class NullIndexBuffer : IndexBuffer
    {
        public NullIndexBuffer(IGraphicsDevice device, IndexSize size, int indexCount, BufferUsage usage)
            : base(device, size, indexCount, usage)
        {
        }

        protected override void SetDataInternal(IntPtr data, int indexCount)
        {
        }

        protected override void SetSubDataInternal(IntPtr data, int offset, int indexCount)
        {
        }

        protected override IntPtr MapInternal(BufferMapMode mapMode)
        {
            throw new NotImplementedException();
        }

        protected override void UnMapInternal()
        {
            throw new NotImplementedException();
        }

        protected override void OnContextLost()
        {
        }

        protected override void OnContextReady()
        {
            throw new NotImplementedException();
        }
    }
}
