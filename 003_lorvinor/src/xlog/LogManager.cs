namespace xlog
{
	/// <summary>
	/// Hands out tagged loggers; every logger writes through momo's global logger.
	/// </summary>
	public class LogManager : global::haxe.lang.HxObject
	{
		public LogManager()
		{
			this._loggers = new global::System.Collections.Generic.Dictionary<string, global::xlog.Logger>();
		}
		
		
		public static global::xlog.LogManager _instance;
		
		public global::System.Collections.Generic.Dictionary<string, global::xlog.Logger> _loggers;
		
		/// <summary>
		/// One logger a tag; the level defaults to everything.
		/// </summary>
		public virtual global::xlog.Logger getLogger(string tag, global::haxe.lang.Null<int> level)
		{
			global::xlog.Logger logger = null;
			// Classes on different threads ask for their loggers from their static initializers.
			lock (this._loggers)
			{
				if ( ! (this._loggers.TryGetValue(tag, out logger)) )
				{
					logger = new global::xlog.Logger(tag, ( (level.hasValue) ? (level.@value) : (65535) ));
					this._loggers[tag] = logger;
				}
			}
			
			return logger;
		}
		
		
	}
}
