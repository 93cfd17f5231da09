/*
 * Base for GPU buffers: it records the element count, stride and usage, and routes mapping and
 * data uploads to backend-specific overrides. Managed arrays are pinned and forwarded as raw
 * pointers. Counts are always in elements, not bytes, and out-of-range requests are dropped
 * silently rather than reported.
 */
using System;
using System.Runtime.InteropServices;

namespace Evtero.Graphics.Buffers
{
    public abstract class AbstractBuffer : GraphicsObject
    {
        public readonly BufferUsage BufferUsage;

        public readonly int ElementsCount;

        public readonly int Stride;

        protected AbstractBuffer(IGraphicsDevice device, int elementsCount, int stride, BufferUsage bufferUsage)
            : base(device)
        {
            ElementsCount = elementsCount;
            Stride = stride;
            BufferUsage = bufferUsage;
        }

        public IntPtr Map(BufferMapMode mapMode)
        {
            return MapInternal(mapMode);
        }

        public void UnMap()
        {
            UnMapInternal();
        }

        public void SetData<T>(T[] data, int count)
        {
            // The array is pinned only for the duration of the upload, so the garbage collector
            // cannot move it while its address is in use.
            GCHandle gchData = GCHandle.Alloc(data, GCHandleType.Pinned);
            SetData(gchData.AddrOfPinnedObject(), count);
            gchData.Free();
        }

        public void SetData<T>(T[] data, int offset, int count)
        {
            GCHandle gchData = GCHandle.Alloc(data, GCHandleType.Pinned);
            SetData(gchData.AddrOfPinnedObject(), offset, count);
            gchData.Free();
        }

        public void SetData(IntPtr data, int count)
        {
            if (count <= 0 || count > ElementsCount)
            {
                return;
            }
            SetDataInternal(data, count);
        }

        public void SetData(IntPtr data, int offset, int count)
        {
            // Rejects empty requests and any that would run past the end. For example, offset 10
            // with count 5 on a 12-element buffer needs 15 elements, so nothing is written.
            if (count <= 0 || count + offset > ElementsCount)
            {
                return;
            }
            SetSubDataInternal(data, offset, count);
        }

        protected abstract void SetDataInternal(IntPtr data, int count);

        protected abstract void SetSubDataInternal(IntPtr data, int offset, int count);

        protected abstract IntPtr MapInternal(BufferMapMode mapMode);

        protected abstract void UnMapInternal();
    }
}
