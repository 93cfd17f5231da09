/*
 * Mastering voice with no backend: setting its volume only updates the stored value and raises the
 * event, and disposing does nothing.
 */
namespace Evtero.Audio.NullAudio
{
    public class NullMasteringVoice : MasteringVoice
    {
        public NullMasteringVoice(IAudioDevice device) : base(device)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        protected override void SetVolume(float volume)
        {
        }
    }
}
