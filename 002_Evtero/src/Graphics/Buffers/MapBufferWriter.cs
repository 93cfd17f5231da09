/*
 * Buffer writer that maps the GPU buffer directly. BeginWrite maps with discard and restarts at
 * element 0. ContinueWrite maps without overwrite and starts after the elements already written.
 * EndWrite adds the count, unmaps, and clears the pointer. A lost context drops the pointer, and a
 * ready context resets the count.
 */
using System;

namespace Evtero.Graphics.Buffers
{
    public class MapBufferWriter : GraphicsObject, IBufferWriter
    {
        private readonly AbstractBuffer _buffer;

        private readonly int _stride;

        private IntPtr _pointer;

        private int _writedElements;

        public MapBufferWriter(IGraphicsDevice device, AbstractBuffer buffer) : base(device)
        {
            _buffer = buffer;
            _stride = buffer.Stride;
        }

        public BufferChunk BeginWrite()
        {
            if (_pointer == IntPtr.Zero)
            {
                _pointer = _buffer.Map(BufferMapMode.WriteDiscard);
                _writedElements = 0;
            }
            return new BufferChunk(_pointer, _stride, 0, _buffer.ElementsCount);
        }

        public BufferChunk ContinueWrite()
        {
            if (_pointer == IntPtr.Zero)
            {
                _pointer = _buffer.Map(BufferMapMode.WriteNoOverwrite);
            }
            // After BeginWrite and EndWrite(100), this gives a chunk starting at element 100 with
            // ElementsCount minus 100 elements free.
            return new BufferChunk(_pointer, _stride, _writedElements, _buffer.ElementsCount - _writedElements);
        }

        public AbstractBuffer EndWrite(int writedElements)
        {
            if (_pointer != IntPtr.Zero)
            {
                // The count is added only while mapped, so an EndWrite without an earlier Begin or
                // Continue leaves the count unchanged.
                _writedElements += writedElements;
                _buffer.UnMap();
                _pointer = IntPtr.Zero;
            }
            return _buffer;
        }

        protected override void OnContextLost()
        {
            // Only clears the pointer, with no UnMap call, so the next Begin or Continue maps
            // again.
            _pointer = IntPtr.Zero;
        }

        protected override void OnContextReady()
        {
            _writedElements = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _buffer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
