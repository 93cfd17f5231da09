using System;

namespace Evtero
{
	/// <summary>
	/// Holds a frame's total running time and the time elapsed since the previous frame; Zero has
	/// both set to zero.
	/// </summary>
	public class GameTime
	{
		public readonly static GameTime Zero = new GameTime(default(TimeSpan), default(TimeSpan));

		public TimeSpan TotalTime;
		public TimeSpan ElapsedTime;

		public GameTime(TimeSpan totalTime, TimeSpan elapsedTime)
		{
			TotalTime = totalTime;
			ElapsedTime = elapsedTime;
		}
	}
}
