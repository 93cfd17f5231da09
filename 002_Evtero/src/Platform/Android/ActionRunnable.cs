using System;
using System.Threading;

namespace Evtero.Platform.Android
{
	/// <summary>
	/// Work handed to the game thread that the sender can wait for.
	/// </summary>
	public sealed class ActionRunnable : IDisposable
	{
		readonly Action _action;
		readonly ManualResetEventSlim _done = new ManualResetEventSlim(false);

		public ActionRunnable(Action action)
		{
			_action = action;
		}

		public void Run()
		{
			try
			{
				_action();
			}
			finally
			{
				_done.Set();
			}
		}

		/// <summary>
		/// Waits until the work has run.
		/// </summary>
		public void WaitOne()
		{
			_done.Wait();
		}

		public void Dispose()
		{
			_done.Dispose();
		}
	}
}
