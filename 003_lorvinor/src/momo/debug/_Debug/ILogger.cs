/*
 * Type of Debug's global logger: logs a message at a level.
 */
namespace momo.debug._Debug
{
	public interface ILogger
	{
		void __log(string message, int level, object pos);
		
	}
}
