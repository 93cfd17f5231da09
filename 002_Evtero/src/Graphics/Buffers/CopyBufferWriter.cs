/*
 * Buffer writer that collects elements in unmanaged staging memory sized to the whole buffer.
 * EndWrite then copies them into the buffer in a single SetData call. The writer owns the buffer
 * and disposes it together with the staging memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Evtero.Graphics.Buffers
{
    public class CopyBufferWriter : Disposable, IBufferWriter
    {
        private readonly AbstractBuffer _buffer;

        private readonly int _stride;

        private readonly int _capacity;

        private readonly IntPtr _pointer;

        public CopyBufferWriter(AbstractBuffer buffer)
        {
            _buffer = buffer;
            _stride = _buffer.Stride;
            _capacity = _buffer.ElementsCount;
            _pointer = Marshal.AllocHGlobal(_stride*_capacity);
        }

        public BufferChunk BeginWrite()
        {
            return new BufferChunk(_pointer, _stride, 0, _capacity);
        }

        public BufferChunk ContinueWrite()
        {
            // Same region as BeginWrite, so a continued write starts at element 0 again rather
            // than appending.
            return new BufferChunk(_pointer, _stride, 0, _capacity);
        }

        public AbstractBuffer EndWrite(int writedElements)
        {
            if (writedElements != 0)
            {
                _buffer.SetData(_pointer, writedElements);
            }
            return _buffer;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _buffer.Dispose();
            }
            // Freed on every dispose path, because this memory is unmanaged and the garbage
            // collector never releases it.
            Marshal.FreeHGlobal(_pointer);
        }
    }
}
