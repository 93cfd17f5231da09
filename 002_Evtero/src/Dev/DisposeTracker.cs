/*
 * Records, keyed by an object's hash code, the stack trace captured when a disposable was
 * registered. UnRegister drops the record, and Verify throws an Exception carrying that trace when
 * the record is still present.
 */
using System;
using System.Collections.Concurrent;

namespace Evtero.Dev
{
	public static class DisposeTracker
	{
		static readonly ConcurrentDictionary<int, string> Map = new ConcurrentDictionary<int, string>();

		/// <summary>
		/// Conditional("DEBUG") removes calls to these three methods from builds where DEBUG is not
		/// defined at the call site.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void Register(IDisposable o)
		{
			Map[o.GetHashCode()] = GetStackTrace();
		}

		[System.Diagnostics.Conditional("DEBUG")]
		public static void Verify(IDisposable o)
		{
			string stackTrace;
			Map.TryGetValue(o.GetHashCode(), out stackTrace);
			Verify(stackTrace);
		}

		[System.Diagnostics.Conditional("DEBUG")]
		public static void UnRegister(IDisposable o)
		{
			string stackTrace;
			Map.TryRemove(o.GetHashCode(), out stackTrace); 
		}

		static string GetStackTrace()
		{
			return Environment.StackTrace;
		}

		static void Verify(string stackTrace)
		{
			if(stackTrace != null)
			{
				throw new Exception(stackTrace);
			}
		}
	}
}
