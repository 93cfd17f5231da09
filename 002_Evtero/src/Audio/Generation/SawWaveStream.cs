/*
 * Sawtooth rising from -1 toward 1 once per period; at 44100 Hz and 441 Hz, sample 50 is halfway
 * and gives 0.
 */
namespace Evtero.Audio.Generation
{
    public class SawWaveStream : IChannelStream
    {
        private readonly float _invPeriod;

        public SawWaveStream(int sampleRate, float frequence)
        {
            _invPeriod = frequence/sampleRate;
        }

        public float ReadSample(int sample)
        {
            var _ = sample*_invPeriod;
            return (_ - (int) _)*2 - 1;
        }
    }
}
