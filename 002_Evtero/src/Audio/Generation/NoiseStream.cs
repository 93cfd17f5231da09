/*
 * White noise: each sample is an independent uniform value in [-1, 1), and the sample index is
 * ignored.
 */
using System;

namespace Evtero.Audio.Generation
{
    public class NoiseStream : IChannelStream
    {
        private readonly Random _random;

        public NoiseStream(Random random)
        {
            _random = random;
        }

        public float ReadSample(int sample)
        {
            return (float)(_random.NextDouble() * 2) - 1;
        }
    }
}
