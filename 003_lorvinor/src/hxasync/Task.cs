namespace hxasync
{
	/// <summary>
	/// An operation that completes once: with a result, with an error (faulted) or cancelled.
	/// Continuations run in the order they were added, on the thread that completes the task (the
	/// game thread, where the game completes its tasks); one added to a finished task runs at once.
	/// </summary>
	public class Task : global::haxe.lang.HxObject
	{
		public Task(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public Task()
		{
			global::hxasync.Task.__hx_ctor_hxasync_Task(this);
		}
		
		
		public static void __hx_ctor_hxasync_Task(global::hxasync.Task __temp_me1)
		{
			__temp_me1._continuations = new global::Array<object>(new object[]{});
		}
		
		
		public const int StatusRunning = 0;
		
		public const int StatusRanToCompletion = 1;
		
		public const int StatusFaulted = 2;
		
		public const int StatusCanceled = 3;
		
		public int _status;
		
		public object _error;
		
		public global::Array<object> _continuations;
		
		/// <summary>
		/// A task already faulted with the error.
		/// </summary>
		public static global::hxasync.Task<object> fail(object error)
		{
			global::hxasync.Task<object> task = new global::hxasync.Task<object>();
			task.complete(global::hxasync.Task.StatusFaulted, default(object), error);
			return task;
		}
		
		
		public virtual bool get_isCompleted()
		{
			return ( this._status != global::hxasync.Task.StatusRunning );
		}
		
		
		public virtual bool get_isFaulted()
		{
			return ( this._status == global::hxasync.Task.StatusFaulted );
		}
		
		
		public virtual bool get_isCancelled()
		{
			return ( this._status == global::hxasync.Task.StatusCanceled );
		}
		
		
		/// <summary>
		/// The fault's error; a cancelled task reports an OperationCanceledException.
		/// </summary>
		public virtual object get_error()
		{
			return this._error;
		}
		
		
		public virtual void whenDone(global::System.Action continuation)
		{
			if (( this._status != global::hxasync.Task.StatusRunning ))
			{
				continuation.Invoke();
			}
			else
			{
				this._continuations.push(continuation);
			}
			
		}
		
		
		public virtual void runContinuations()
		{
			global::Array<object> continuations = this._continuations;
			this._continuations = new global::Array<object>(new object[]{});
			int i = 0;
			while (( i < continuations.length ))
			{
				((global::System.Action) (continuations[i]) ).Invoke();
				 ++ i;
			}
			
		}
		
		
		public static object unwrap(global::System.Exception ex)
		{
			global::haxe.lang.Exceptions.exception = ex;
			if (( ex is global::haxe.lang.HaxeException ))
			{
				return ((global::haxe.lang.HaxeException) (ex) ).obj;
			}
			
			return ex;
		}
		
		
	}
	
	
	public class Task<T> : global::hxasync.Task
	{
		public Task(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}
		
		
		public Task() : base()
		{
		}
		
		
		public T _result;
		
		public static global::hxasync.Task<T1> forResult<T1>(global::haxe.lang.Null<T1> result, object unused)
		{
			global::hxasync.Task<T1> task = new global::hxasync.Task<T1>();
			task.complete(global::hxasync.Task.StatusRanToCompletion, result.@value, default(object));
			return task;
		}
		
		
		/// <summary>
		/// Ends the task once; later calls return false and change nothing.
		/// </summary>
		public virtual bool complete(int status, T result, object error)
		{
			if (( this._status != global::hxasync.Task.StatusRunning ))
			{
				return false;
			}
			
			if (( status == global::hxasync.Task.StatusCanceled ))
			{
				error = new global::System.OperationCanceledException("Task was cancelled");
			}
			
			this._result = result;
			this._error = error;
			this._status = status;
			this.runContinuations();
			return true;
		}
		
		
		public virtual global::haxe.lang.Null<T> get_result()
		{
			if (( this._status == global::hxasync.Task.StatusRanToCompletion ))
			{
				return new global::haxe.lang.Null<T>(this._result, true);
			}
			
			return default(global::haxe.lang.Null<T>);
		}
		
		
		/// <summary>
		/// The result; throws the error of a faulted or cancelled task.
		/// </summary>
		public virtual T getResult()
		{
			if (( ( this._status == global::hxasync.Task.StatusFaulted ) || ( this._status == global::hxasync.Task.StatusCanceled ) ))
			{
				throw global::haxe.lang.HaxeException.wrap(this._error);
			}
			
			return this._result;
		}
		
		
		/// <summary>
		/// Runs the continuation with this task when it ends; the returned task gets what the
		/// continuation returns, or faults with what it throws.
		/// </summary>
		public virtual global::hxasync.Task<TR> continueWith<TR>(global::haxe.lang.Function continuation, object options, object context)
		{
			return this.continueWith<TR>(new global::System.Func<global::hxasync.Task<T>, TR>(new global::hxasync.Task_continueWith_Fun<T, TR>(continuation).Delegate), options, context);
		}
		
		
		public virtual global::hxasync.Task<TR> continueWith<TR>(global::System.Func<global::hxasync.Task<T>, TR> continuation, object options, object context)
		{
			global::hxasync.Task<T> _gthis = this;
			global::hxasync.Task<TR> next = new global::hxasync.Task<TR>();
			this.whenDone(delegate ()
			{
				TR value = default(TR);
				try
				{
					value = continuation.Invoke(_gthis);
				}
				catch (global::System.Exception ex)
				{
					next.complete(global::hxasync.Task.StatusFaulted, default(TR), global::hxasync.Task.unwrap(ex));
					return;
				}
				
				next.complete(global::hxasync.Task.StatusRanToCompletion, value, default(object));
			});
			return next;
		}
		
		
	}
	
	
	public class Task_continueWith_Fun<T, TR>
	{
		public Task_continueWith_Fun(global::haxe.lang.Function continuation)
		{
			this.continuation = continuation;
		}
		
		
		public global::haxe.lang.Function continuation;
		
		public TR Delegate(global::hxasync.Task<T> task)
		{
			object ret = this.continuation.__hx_invoke1_o(0.0, task);
			return ( (( ret == null )) ? (default(TR)) : (((TR) (ret) )) );
		}
		
		
	}
}
