namespace xlog
{
	/// <summary>
	/// A tagged logger. The generated callers check _isEnabled and write the message themselves;
	/// logException adds the exception, if any, as a line of its own.
	/// </summary>
	public class Logger : global::haxe.lang.HxObject
	{
		public Logger(string tag, int level)
		{
			this.tag = tag;
			this.level = level;
			this._isEnabled = ( level != 0 );
		}
		
		
		public string tag;
		
		public int level;
		
		public bool _isEnabled;
		
		public virtual void logException(object e)
		{
			if (( e != null ))
			{
				global::momo.debug.Debug._logger.__log(( ( ( "[" + this.tag ) + "] " ) + global::Std.@string(e) ), 2, null);
			}
			
		}
		
		
		public virtual void warn(global::haxe.lang.Null<int> id, string message, global::System.Exception e)
		{
			if (this._isEnabled)
			{
				global::momo.debug.Debug._logger.__log(( ( ( "[" + this.tag ) + "] " ) + message ), 4, null);
				this.logException(e);
			}
			
		}
		
		
	}
}
