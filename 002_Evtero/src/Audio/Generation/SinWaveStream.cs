/*
 * Sine wave advancing 2π·frequency/sampleRate per sample; at 8000 Hz and 1000 Hz, sample 2 is a
 * quarter period and gives 1.
 */
using System;

namespace Evtero.Audio.Generation
{
    public class SinWaveStream : IChannelStream
    {
        const float M2Pi = 2.0f * (float) Math.PI;
        private readonly float _kf;

        public SinWaveStream(int sampleRate, float frequence)
        {
            _kf = M2Pi * frequence / sampleRate;
        }

        public float ReadSample(int sample)
        {
            return (float)Math.Sin(sample * _kf);
        }
    }
}
