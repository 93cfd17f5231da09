namespace momo.debug
{
	/// <summary>
	/// The global logger the generated code logs through; printers are added at start-up.
	/// </summary>
	public class Debug : global::haxe.lang.HxObject
	{
		static Debug()
		{
			global::momo.debug.Debug._logger = new global::momo.debug.DebugLogger(((global::haxe.lang.Function) (null) ));
		}
		
		
		public Debug()
		{
		}
		
		
		public static global::momo.debug._Debug.ILogger _logger;
		
		public static void addPrinter(global::momo.debug.ILogPrinter printer)
		{
			((global::momo.debug.DebugLogger) (global::momo.debug.Debug._logger) ).@add(printer);
		}
		
		
	}
	
	
	/// <summary>
	/// Level flags, tested as bits against a logger's filter.
	/// </summary>
	public class LogLevel
	{
		public const int FATAL = 1;
		
		public const int ERROR = 2;
		
		public const int WARNING = 4;
		
		public const int INFO = 8;
		
		public const int DEBUG = 16;
		
	}
}
