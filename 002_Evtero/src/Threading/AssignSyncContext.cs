/*
 * A synchronization context that queues posts until AssignContext is called on a thread that has a
 * current context. It then forwards the queued posts, in their original order, and all later posts
 * to that context. Send always throws, and a second AssignContext throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Evtero.Threading
{
	public class AssignSyncContext : SynchronizationContext
	{
		private readonly List<Callback> _callbacks;

		/// <summary>
		/// Volatile so Post can forward without taking the lock once a context is assigned.
		/// </summary>
		private volatile SynchronizationContext _context;

		public AssignSyncContext()
		{
			_callbacks = new List<Callback>();
		}

		public void AssignContext()
		{
			VerifyReinstallingContext();
			lock (_callbacks)
			{
				var context = SynchronizationContext.Current;
				VerifyContext(context);

				for (var i = 0; i < _callbacks.Count; i++)
				{
					var callback = _callbacks[i];
					context.Post(callback.Function, callback.State);
				}

				_context = context;
			}
			// Clearing outside the lock is fine: _context is already set, so Post never appends
			// again.
			_callbacks.Clear();
		}

		public override void Post(SendOrPostCallback d, object state)
		{
			var context = _context;
			if (context != null)
			{
				context.Post(d, state);
			}
			else
			{
				lock (_callbacks)
				{
					// Checked again under the lock, so a post racing AssignContext is either
					// queued before the flush or forwarded directly.
					context = _context;
					if (context != null)
					{
						context.Post(d, state);
					}
					else
					{
						_callbacks.Add(new Callback
						{
							Function = d,
							State = state,
						});
					}
				}
			}
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			throw new NotSupportedException("sync send method is not supported");
		}

		private void VerifyReinstallingContext()
		{
			if (_context != null)
			{
				throw new InvalidOperationException("reisntalling context not allowed");
			}
		}

		private static void VerifyContext(SynchronizationContext context)
		{
			if (context == null)
			{
				throw new InvalidOperationException("current thread doesn't have context");
			}
		}

		private struct Callback
		{
			public SendOrPostCallback Function;
			public object State;
		}
	}
}
