/*
 * Runs a long-running task whose thread installs a waitable synchronization context, then loops:
 * it waits for posted work and processes it until cancelled. Start blocks until that thread has
 * bound its context and environment and run ThreadStartedCallback. Stop cancels the token, posts a
 * no-op callback so a loop blocked in Wait can see the cancellation, and then joins the task.
 * Exceptions thrown by processed work are captured and rethrown through the game thread
 * environment.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Evtero
{
	public class BackgroundWorker : Disposable
	{
		private readonly IThreadEnvironment _gameThreadEnvironment;
		private readonly IThreadEnvironment _threadEnvironment;
		private readonly WaitableSynchronizationContext _syncContext;

		private Task _task;
		private CancellationTokenSource _tokenSource;

		public BackgroundWorker(
			IThreadEnvironment gameThreadEnvironment,
			IThreadEnvironment environment)
		{
			_gameThreadEnvironment = gameThreadEnvironment;
			_threadEnvironment = environment;
			_syncContext = new WaitableSynchronizationContext();
		}

		public Action ThreadStartedCallback;

		public void Start()
		{
			if (_task == null)
			{
				using (var ev = new AutoResetEvent(false))
				{
					_tokenSource = new CancellationTokenSource();
					_task = Task.Factory.StartNew(
						() => Run(_tokenSource.Token, ev),
						CancellationToken.None,
						TaskCreationOptions.DenyChildAttach | TaskCreationOptions.LongRunning,
						TaskScheduler.Default);

					// Start returns only after Run has signalled, so callers never see the worker
					// before its thread environment is assigned.
					ev.WaitOne();
				}
			}
		}

		public void Stop()
		{
			if (_task != null)
			{
				_tokenSource.Cancel();
				// Cancelling alone would leave the loop parked in Wait; the empty post wakes it so
				// the token check runs.
				_syncContext.Post(o => { }, null);
				_task.Wait();
				_tokenSource.Dispose();
				_task = null;
			}
		}

		private void Run(CancellationToken token, AutoResetEvent ev)
		{
			SynchronizationContext.SetSynchronizationContext(_syncContext);
			_syncContext.AssignThread();
			_threadEnvironment.AssignThread();

			if (ThreadStartedCallback != null)
				ThreadStartedCallback();

			ev.Set();

			while (!token.IsCancellationRequested)
			{
				_syncContext.Wait();
				try
				{
					_syncContext.Process();
				}
				catch (Exception e)
				{
					// Capturing keeps the original stack trace when the exception is rethrown on
					// the game thread.
					var edi = ExceptionDispatchInfo.Capture(e);
					_gameThreadEnvironment.MarshalAsync(() => edi.Throw());
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			Stop();
			_syncContext.Dispose();
		}
	}
}
