namespace wrappers
{
	/// <summary>
	/// One-shot delays whose callbacks run on the game thread: the thread that initialized the
	/// timer (through its synchronization context), or the timer's own thread before that.
	/// </summary>
	public class Timer : global::haxe.lang.HxObject
	{
		public Timer()
		{
		}
		
		
		public static global::System.Threading.SynchronizationContext _context;
		
		public static void initialize(object game)
		{
			global::wrappers.Timer._context = global::System.Threading.SynchronizationContext.Current;
		}
		
		
		public static void delay(global::haxe.lang.Function func, int delayMs)
		{
			global::System.Threading.Timer[] timer = new global::System.Threading.Timer[1];
			timer[0] = new global::System.Threading.Timer(delegate (object state)
			{
				timer[0].Dispose();
				global::System.Threading.SynchronizationContext context = global::wrappers.Timer._context;
				if (( context != null ))
				{
					context.Post(delegate (object s)
					{
						func.__hx_invoke0_o();
					}, null);
				}
				else
				{
					func.__hx_invoke0_o();
				}
				
			}, null, global::System.Math.Max(delayMs, 0), global::System.Threading.Timeout.Infinite);
		}
		
		
	}
}
