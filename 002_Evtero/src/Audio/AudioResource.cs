/*
 * Base for disposable resources that keep a reference to their audio device.
 */
namespace Evtero.Audio
{
    public abstract class AudioResource : DisposableResource
    {
        public readonly IAudioDevice AudioDevice;

        protected AudioResource(IAudioDevice audioDevice)
        {
            AudioDevice = audioDevice;
        }
    }
}
