/*
 * Runs an action while holding a monitor lock on the given object.
 */
using System;

namespace VelvaDex.Haxe.Threading
{
	public class Locker
	{
		public Locker()
		{
		}

		public static void ExecuteUnderLock(Action action, Object lockObject)
		{
			lock (lockObject)
			{
				action();
			}
		}
	}
}
