/*
 * Keeps audio sample bytes in a block of unmanaged memory sized at construction, so native audio
 * code can read them through Data. SetDataInternal copies the first dataSize bytes in and records
 * that count as DataSize, and Dispose frees the block.
 */
using System;
using System.Runtime.InteropServices;
using Evtero.Audio;

namespace Evtero.Internal.Audio.OpenSL
{
    public class OpenSlAudioBuffer : AudioBuffer
    {
        public readonly IntPtr Data;
        private int _dataSize;

        public OpenSlAudioBuffer(int size)
            : base(size)
        {
            Data = Marshal.AllocHGlobal(size);
        }

        public int DataSize
        {
            get { return _dataSize; }
        }

        protected override void SetDataInternal(PcmFormat format, byte[] data, int dataSize)
        {
            Marshal.Copy(data, 0, Data, dataSize);
            _dataSize = dataSize;
        }

        protected override void Dispose(bool disposing)
        {
            Marshal.FreeHGlobal(Data);
            base.Dispose(disposing);
        }
    }
}
