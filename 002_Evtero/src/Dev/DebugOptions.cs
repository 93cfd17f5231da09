namespace Evtero.Dev
{
	/// <summary>
	/// Switches for the debug drawing of scene objects; all off by default.
	/// </summary>
	public static class DebugOptions
	{
		public static object TargetObject;
		public static bool DrawTouchArea;
		public static bool DrawBounds;
	}
}
