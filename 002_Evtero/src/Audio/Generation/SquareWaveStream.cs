/*
 * Square wave, -1 in the first half of each period and 1 in the second; at 1000 Hz and 100 Hz,
 * samples 0–4 give -1.
 */
namespace Evtero.Audio.Generation
{
    public class SquareWaveStream : IChannelStream
    {
        private readonly float _invPeriod;

        public SquareWaveStream(int sampleRate, float frequence)
        {
            _invPeriod = frequence / sampleRate;
        }

        public float ReadSample(int sample)
        {
            var _ = sample*_invPeriod;
            return _ - (int) _ < 0.5 ? -1 : 1;
        }
    }
}
