/*
 * Base voice whose volume starts at 1. Each assignment, even of an equal value, pushes the level
 * to the backend through SetVolume and then raises VolumeChanged.
 */
using System;

namespace Evtero.Audio
{
    public abstract class AudioVoice : AudioObject
    {
        private float _volume;

        protected abstract void SetVolume(float volume);

        protected AudioVoice(IAudioDevice device) : base(device)
        {
            _volume = 1;
        }

        public event Action<float> VolumeChanged;

        public float Volume
        {
            get { return _volume; }
            set
            {
                _volume = value;
                SetVolume(_volume);
                if (VolumeChanged != null)
                    VolumeChanged(_volume);
            }
        }
    }
}
