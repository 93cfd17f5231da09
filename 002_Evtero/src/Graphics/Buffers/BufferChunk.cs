/*
 * Describes a writable region: the buffer's base pointer, the stride in bytes, the first usable
 * element, and how many elements are available from that element.
 */
using System;

namespace Evtero.Graphics.Buffers
{
    public struct BufferChunk
    {
        public readonly IntPtr Pointer;

        public readonly int Start;

        public readonly int Stride;

        public readonly int Capacity;

        public BufferChunk(IntPtr pointer, int stride, int start, int capacity)
        {
            Pointer = pointer;
            Stride = stride;
            Start = start;
            Capacity = capacity;
        }
    }
}
