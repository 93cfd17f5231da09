/*
 * Silent device that hands out null voices and buffers and reports the Null rendering API. It sets
 * a null mastering voice at construction, so the base Dispose has one to release. Each read of
 * Info builds a new value.
 */
namespace Evtero.Audio.NullAudio
{
    public class NullAudioDevice : AbstractAudioDevice
    {
        public NullAudioDevice()
        {
            MasteringVoice = new NullMasteringVoice(this);
        }

        public override AudioDeviceInfo Info
        {
            get { return new AudioDeviceInfo {RenderingApi = RenderingApi.Null}; }
        }

        protected override SourceVoice CreateSourceVoiceInternal(PcmFormat format)
        {
            return new NullSourceVoice(this, format);
        }

        public override SubmixVoice CreateSubmixVoice()
        {
            return new NullSubmixVoice(this);
        }

        public override AudioBuffer CreateAudioBuffer(int size)
        {
            return new NullAudioBuffer(size);
        }
    }
}
