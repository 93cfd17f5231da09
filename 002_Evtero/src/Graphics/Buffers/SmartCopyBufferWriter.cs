/*
 * Buffer writer that stages data in unmanaged memory sized to the largest buffer. EndWrite copies
 * the data into the smallest of three buffers that can hold it. Capacities are expected to rise
 * from min to middle to max, and all three buffers should share one stride, since the stride is
 * taken from the max buffer. The writer owns and disposes all three buffers.
 */
using System;
using System.Runtime.InteropServices;

namespace Evtero.Graphics.Buffers
{
    public class SmartCopyBufferWriter : Disposable, IBufferWriter
    {
        private readonly AbstractBuffer[] _buffers;

        private readonly int _stride;

        private readonly int _minCapacity;

        private readonly int _middleCapacity;

        private readonly int _maxCapacity;

        private readonly IntPtr _pointer;

        public SmartCopyBufferWriter(AbstractBuffer minBuffer, AbstractBuffer middleBuffer, AbstractBuffer maxBuffer)
        {
            // Slot 2 stays empty, because the selection bits in EndWrite produce only 0, 1 or 3
            // while middle capacity is at least min capacity.
            _buffers = new AbstractBuffer[4];
            _buffers[0] = minBuffer;
            _buffers[1] = middleBuffer;
            _buffers[3] = maxBuffer;
            _stride = _buffers[3].Stride;
            _minCapacity = minBuffer.ElementsCount;
            _middleCapacity = middleBuffer.ElementsCount;
            _maxCapacity = maxBuffer.ElementsCount;
            _pointer = Marshal.AllocHGlobal(_stride*_maxCapacity);
        }

        public BufferChunk BeginWrite()
        {
            return new BufferChunk(_pointer, _stride, 0, _maxCapacity);
        }

        public BufferChunk ContinueWrite()
        {
            return new BufferChunk(_pointer, _stride, 0, _maxCapacity);
        }

        public AbstractBuffer EndWrite(int writedElements)
        {
            // Each subtraction is negative once the count exceeds that capacity, and the
            // arithmetic shift then fills the word with sign bits that the masks pick out. With
            // min 256 and middle 1024: 300 elements gives 1|0 = 1, 2000 gives 1|2 = 3, and 0 to
            // 256 gives 0.
            int resultBufferIndex = ((_minCapacity - writedElements) >> 31) & 1
                                    | ((_middleCapacity - writedElements) >> 30) & 2;
            AbstractBuffer buffer = _buffers[resultBufferIndex];
            if (writedElements != 0)
            {
                buffer.SetData(_pointer, writedElements);
            }
            return buffer;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _buffers[0].Dispose();
                _buffers[1].Dispose();
                _buffers[3].Dispose();
            }
            Marshal.FreeHGlobal(_pointer);
        }
    }
}
