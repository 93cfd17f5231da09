/*
 * Bundles the platform's audio device with the voice, submix voice and sound resource managers
 * built on it. The voice manager is sized by the platform's sound source option. Disposing
 * releases the three managers but not the device, which comes from the platform.
 */
using Evtero.Platform;

namespace Evtero.Audio
{
    public class AudioSupport : Disposable
    {
        public readonly IAudioDevice AudioDevice;
        public readonly VoiceManager VoiceManager;
        public readonly SubmixVoiceManager SubmixVoiceManager;
        public readonly SoundResourceManager SoundResourceManager;

        public AudioSupport(IPlatform platform)
        {
            AudioDevice = platform.AudioDevice;
            VoiceManager = new VoiceManager(AudioDevice, platform.Options.SoundSources);
            SoundResourceManager = new SoundResourceManager(AudioDevice);
            SubmixVoiceManager = new SubmixVoiceManager(AudioDevice);
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposing) return;
            VoiceManager.Dispose();
            SoundResourceManager.Dispose();
            SubmixVoiceManager.Dispose();
        }
    }
}
