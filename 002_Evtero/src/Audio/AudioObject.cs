/*
 * Base for disposable audio objects that keep a reference to their audio device.
 */
namespace Evtero.Audio
{
    public abstract class AudioObject : Disposable
    {
        public readonly IAudioDevice AudioDevice;

        protected AudioObject(IAudioDevice audioDevice)
        {
            AudioDevice = audioDevice;
        }
    }
}
