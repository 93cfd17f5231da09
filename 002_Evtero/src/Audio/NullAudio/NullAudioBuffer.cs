/*
 * Audio buffer that discards the data and only records the byte count from the last SetData, read
 * back through PcmDataSize.
 */
namespace Evtero.Audio.NullAudio
{
    internal class NullAudioBuffer : AudioBuffer
    {
        private int _pcmDataSize;

        public NullAudioBuffer(int size) : base(size)
        {
        }

        public int PcmDataSize
        {
            get { return _pcmDataSize; }
        }

        protected override void SetDataInternal(PcmFormat format, byte[] data, int dataSize)
        {
            _pcmDataSize = dataSize;
        }
    }
}
