using System;

namespace Evtero.Models
{
	/// <summary>
	/// State of a mask model; Enable and Nearest keep the bit values of the mask effect's flags.
	/// </summary>
	[Flags]
	public enum MaskModelFlags
	{
		None = 0,
		Enable = 1,
		Nearest = 2,
		Dirty = 4
	}
}
