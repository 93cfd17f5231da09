/*
 * Bump allocator over a BufferChunk: it aligns the chunk's start element and then hands out
 * consecutive pointers of stride-sized elements. Callers check CheckCapacity before each Alloc,
 * because Alloc itself does no bounds check.
 */
using System;
using Evtero.Utils;

namespace Evtero.Graphics.Buffers
{
    public class BufferAllocator
    {
        private readonly int _alignment;

        private unsafe byte* _pointer;

        private int _stride;

        private int _start;

        private int _capacity;

        private int _allocatedElements;

        public BufferAllocator(int alignment)
        {
            if (!MathHelper.IsPowerOfTwo(alignment))
            {
                throw new ArgumentException();
            }
            // The alignment is stored as a mask, alignment minus one. For example, an alignment of
            // 4 is stored as 3.
            _alignment = alignment - 1;
        }

        public unsafe void SetBufferChunk(BufferChunk bufferChunk)
        {
            _stride = bufferChunk.Stride;
            // Rounds the start element up to the alignment. With Start 5 and mask 3: (5+3)&~3 = 8,
            // so 3 padding elements are counted as already allocated, and capacity checks include
            // them.
            _start = (bufferChunk.Start + _alignment) & ~_alignment;
            _capacity = bufferChunk.Capacity;
            _pointer = ((byte*) bufferChunk.Pointer) + _stride*bufferChunk.Start;
            _allocatedElements = _start - bufferChunk.Start;
        }

        public int AllocatedElements
        {
            get { return _allocatedElements; }
        }

        public int StartElement
        {
            get { return _start; }
        }

        public bool CheckCapacity(int elementsCount)
        {
            return (_allocatedElements + elementsCount <= _capacity);
        }

        /// <summary>
        /// Returns the current end and advances it. Offsets are measured from the chunk's original
        /// Start element.
        /// </summary>
        public unsafe IntPtr Alloc(int elementsCount)
        {
            int offset = (_allocatedElements*_stride);
            _allocatedElements += elementsCount;
            return new IntPtr(_pointer + offset);
        }
    }
}
