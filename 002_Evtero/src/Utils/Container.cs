/*
 * A mutable holder for one value of type T, kept in a public field.
 */
namespace Evtero.Utils
{
	public class Container<T>
	{
		public T Data;
	}
}
