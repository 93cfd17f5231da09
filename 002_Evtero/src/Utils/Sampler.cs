/*
 * Measures a rate. Each Sample call adds one count and its tick duration. Once
 * MeasureIntervalInTicks have accumulated, it stores samples per _intervalInTicks, resets both
 * totals and returns true.
 */
namespace Evtero.Utils
{
	public class Sampler
	{
		public long MeasureIntervalInTicks;
		private readonly long _intervalInTicks;

		private int _measuredSamples;
		private long _measuredTicks;
		private float _samplesPerInterval;

		public Sampler(long intervalInTicks)
		{
			MeasureIntervalInTicks = 1000 * 1000;
			_intervalInTicks = intervalInTicks;
		}

		public float SamplesPerInterval
		{
			get { return _samplesPerInterval; }
		}

		public bool Sample(long ticks)
		{
			++_measuredSamples;
			_measuredTicks += ticks;

			if (_measuredTicks >= MeasureIntervalInTicks)
			{
				// Example: 60 samples over 1,000,000 ticks with an interval of 10,000,000 give
				// 600.
				double sps = _measuredSamples * _intervalInTicks;
				if (_measuredTicks != 0)
				{
					sps /= _measuredTicks;
				}
				_measuredTicks = 0;
				_measuredSamples = 0;
				_samplesPerInterval = (float) sps;
				return true;
			}
			return false;
		}
	}
}
