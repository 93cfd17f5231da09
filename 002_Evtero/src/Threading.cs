using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Evtero
{
	/// <summary>
	/// Runs actions on another thread: Marshal waits for the action, MarshalAsync queues it.
	/// </summary>
	public interface IMarshaller
	{
		void Marshal(Action action);
		void MarshalAsync(Action action);
		void MarshalAsync<T>(Action<T> action, T state);
	}

	/// <summary>
	/// A thread that work can be sent to: its id, synchronization context and task scheduler.
	/// </summary>
	public interface IThreadEnvironment : IMarshaller
	{
		int ManagedThreadId { get; }
		SynchronizationContext SynchronizationContext { get; }
		TaskScheduler TaskScheduler { get; }
		void AssignThread();
	}

	/// <summary>
	/// Where an awaited continuation is started as a task.
	/// </summary>
	public struct TaskFactoryAwaiterDescription
	{
		public TaskScheduler TaskScheduler;
		public TaskCreationOptions Options;
	}

	/// <summary>
	/// Context of a worker thread: posts queue up until the thread calls Process; Wait blocks
	/// until something is queued. Send from the owning thread runs inline.
	/// </summary>
	public class WaitableSynchronizationContext : SynchronizationContext, IDisposable
	{
		readonly Queue<KeyValuePair<SendOrPostCallback, object>> _queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();
		readonly AutoResetEvent _event = new AutoResetEvent(false);
		int _threadId;

		public void AssignThread()
		{
			_threadId = Environment.CurrentManagedThreadId;
		}

		public override void Post(SendOrPostCallback d, object state)
		{
			lock (_queue)
			{
				_queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
			}
			_event.Set();
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			if (Environment.CurrentManagedThreadId == _threadId)
			{
				d(state);
				return;
			}
			using (var done = new ManualResetEventSlim(false))
			{
				Exception error = null;
				Post(o =>
				{
					try
					{
						d(o);
					}
					catch (Exception e)
					{
						error = e;
					}
					finally
					{
						done.Set();
					}
				}, state);
				done.Wait();
				if (error != null) throw error;
			}
		}

		public override SynchronizationContext CreateCopy()
		{
			return this;
		}

		/// <summary>
		/// Blocks until a callback is queued (returns at once if one already is).
		/// </summary>
		public void Wait()
		{
			lock (_queue)
			{
				if (_queue.Count > 0) return;
			}
			_event.WaitOne();
		}

		/// <summary>
		/// Runs the callbacks queued so far, in order.
		/// </summary>
		public void Process()
		{
			while (true)
			{
				KeyValuePair<SendOrPostCallback, object> item;
				lock (_queue)
				{
					if (_queue.Count == 0) return;
					item = _queue.Dequeue();
				}
				item.Key(item.Value);
			}
		}

		public void Dispose()
		{
			_event.Dispose();
		}
	}
}
