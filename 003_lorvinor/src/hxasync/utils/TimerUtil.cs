namespace hxasync.utils
{
	public class TimerUtil : global::haxe.lang.HxObject
	{
		public TimerUtil()
		{
		}
		
		
		/// <summary>
		/// Runs the function once after the delay in milliseconds, never synchronously.
		/// </summary>
		public static void delay(global::haxe.lang.Function func, int delayMs)
		{
			global::wrappers.Timer.delay(func, delayMs);
		}
		
		
	}
}
