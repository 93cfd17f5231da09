namespace momo.debug
{
	/// <summary>
	/// Writes one log message somewhere.
	/// </summary>
	public interface ILogPrinter : global::haxe.lang.IHxObject
	{
		void print(string message, int level, object pos);
		
	}
}
