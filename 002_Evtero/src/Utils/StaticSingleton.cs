/*
 * Holds one instance per type T, created by its parameterless constructor.
 */
namespace Evtero.Utils
{
	public static class StaticSingleton<T>
		where T : new()
	{
		public static readonly T Instance = new T();
	}
}
