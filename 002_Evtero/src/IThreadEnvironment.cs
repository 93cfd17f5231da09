/*
 * Moves work onto a chosen thread. The three awaiters let an await continue on an environment's
 * thread, through a Task scheduler, or inside an ActionPass. AbstractThreadEnvironment records
 * three things from whichever thread constructs it or later calls AssignThread: its
 * SynchronizationContext, a TaskScheduler and its managed thread id. Its Do* helpers then Send or
 * Post work to that context. Each concrete environment decides whether to run work inline, send
 * it, post it, or refuse synchronous marshalling.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Evtero
{
	public struct EnvironmentAwaiter : INotifyCompletion
	{
		readonly IThreadEnvironment _environment;

		public EnvironmentAwaiter(IThreadEnvironment environment)
		{
			_environment = environment;
		}

		public bool IsCompleted
		{
			// True when the caller is already on the environment's thread, so the await continues
			// inline and nothing is posted.
			get { return _environment.ManagedThreadId == Environment.CurrentManagedThreadId; }
		}

		public void OnCompleted(Action action)
		{
			// The continuation is queued on the environment's context and runs when that thread
			// processes it.
			_environment.SynchronizationContext.Post(o => action.Invoke(), null);
		}

		public void GetResult() {}
	}

	public struct TaskFactoryAwaiter : INotifyCompletion
	{
		readonly TaskFactoryAwaiterDescription _description;

		public TaskFactoryAwaiter(TaskFactoryAwaiterDescription description)
		{
			_description = description;
		}

		public bool IsCompleted
		{
			// Never complete, so every await of this awaiter schedules its continuation through
			// StartNew with the described options and scheduler.
			get { return false; }
		}

		public void OnCompleted(Action action)
		{
			Task.Factory.StartNew(action, CancellationToken.None, _description.Options, _description.TaskScheduler);
		}

		public void GetResult() {}
	}

	public struct ActionPassAwaiter : INotifyCompletion
	{
		readonly ActionPass _pass;

		public ActionPassAwaiter(ActionPass pass)
		{
			_pass = pass;
		}

		public bool IsCompleted
		{
			get { return false; }
		}

		public void OnCompleted(Action action)
		{
			// Hands the continuation to the ActionPass; when it runs is up to that pass.
			_pass.Add(action);
		}

		public void GetResult() {}
	}

	public abstract class AbstractThreadEnvironment : IThreadEnvironment, IMarshaller
	{
		protected int ThreadId;
		SynchronizationContext _context;
		TaskScheduler _taskScheduler;

		protected AbstractThreadEnvironment()
		{
			AssignThread();
		}

		public void AssignThread()
		{
			_context = SynchronizationContext.Current;
			// FromCurrentSynchronizationContext throws InvalidOperationException when the calling
			// thread has no current context, so construction must happen on a thread that has one.
			_taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
			ThreadId = Environment.CurrentManagedThreadId;
		}

		public int ManagedThreadId
		{
			get { return ThreadId; }
		}

		public SynchronizationContext SynchronizationContext
		{
			get { return _context; }
		}

		public TaskScheduler TaskScheduler
		{
			get { return _taskScheduler; }
		}

        public abstract void Marshal(Action action);

		public abstract void MarshalAsync(Action action);

		public abstract void MarshalAsync<T>(Action<T> action, T state);

		protected void DoMarshal(Action action)
		{
			// Send blocks the caller until the action has run on the context's thread.
			_context.Send(o => action.Invoke(), null);
		}

		protected void DoMarshalAsync(Action action)
		{
			_context.Post(o => action.Invoke(), null);
		}

		protected void DoMarshalAsync<T>(Action<T> action, T state)
		{
			// The state travels through Post's state argument and is cast back to T on the target
			// thread, so the lambda does not capture it.
			_context.Post(s => action.Invoke((T) s), state);
		}
	}

	public class MainThreadEnvironment : AbstractThreadEnvironment
	{
		public MainThreadEnvironment(): base() {}

		public override void Marshal(Action action)
		{
			throw new NotSupportedException("Sync marshal to main thread not supported");
		}

		public override void MarshalAsync(Action action)
		{
			DoMarshalAsync(action);
		}

		public override void MarshalAsync<T>(Action<T> action, T state)
		{
			DoMarshalAsync(action, state);
		}
	}

	public class GameThreadEnvironment : AbstractThreadEnvironment
	{
		public GameThreadEnvironment(): base()
		{
		}

		public override void Marshal(Action action)
		{
			// Runs inline when already on the captured thread; any other thread blocks on Send.
			if (Environment.CurrentManagedThreadId == ThreadId) action.Invoke();
			else DoMarshal(action);
		}

		public override void MarshalAsync(Action action)// may be executed in another thread
		{
			DoMarshalAsync(action);
		}

		public override void MarshalAsync<T>(Action<T> action, T state)// may be executed in another thread
		{
			DoMarshalAsync(action, state);
		}
	}

    public class SecondGfxThreadEnvironment : AbstractThreadEnvironment
    {
		readonly IThreadEnvironment _gameThreadEnvironment;

		public SecondGfxThreadEnvironment(IThreadEnvironment gameThreadEnvironment)
		{
			_gameThreadEnvironment = gameThreadEnvironment;
		}

		public override void Marshal(Action action)
		{
			// Runs inline on either the game environment's thread or this environment's own
			// captured thread; any other thread blocks on Send.
			if (Environment.CurrentManagedThreadId == _gameThreadEnvironment.ManagedThreadId || Environment.CurrentManagedThreadId == ThreadId) action.Invoke();
			else DoMarshal(action);
		}

		public override void MarshalAsync(Action action)// may be executed in another thread
		{
			DoMarshalAsync(action);
		}

		public override void MarshalAsync<T>(Action<T> action, T state)// may be executed in another thread
		{
			DoMarshalAsync(action, state);
		}
    }
}
