/*
 * The constructor sets RefreshRateDivider to 1 and requests MapBufferRange, while SoundSources
 * stays 0 unless it is assigned.
 */
using Evtero.Graphics;

namespace Evtero.Platform
{
	/// <summary>
	/// Control params of the game
	/// </summary>
	public class PlatformOptions
	{
		public int SoundSources;
		public uint RefreshRateDivider;
		public GraphicsDeviceCapabilities UseCapabilities;

		public PlatformOptions()
		{
			RefreshRateDivider = 1;
			UseCapabilities = GraphicsDeviceCapabilities.MapBufferRange;
		}
	}
}
