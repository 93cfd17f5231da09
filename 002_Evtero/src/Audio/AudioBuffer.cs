/*
 * Fixed-capacity audio buffer whose SetData passes PCM bytes, their format and the used byte count
 * to the backend's SetDataInternal.
 */
namespace Evtero.Audio
{
    public abstract class AudioBuffer : Disposable
    {
        /// <summary>
        /// Capacity given at creation and fixed for the buffer's lifetime.
        /// </summary>
        public readonly int Size;

        protected abstract void SetDataInternal(PcmFormat format, byte[] data, int dataSize);

        protected AudioBuffer(int size)
        {
            Size = size;
        }

        public void SetData(PcmFormat format, byte[] data, int size)
        {
            SetDataInternal(format, data, size);
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposing) return;
        }
    }
}
