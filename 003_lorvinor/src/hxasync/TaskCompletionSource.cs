/*
 * Wraps a Task<T> that callers end by hand. Each set method asks the task to complete with one of
 * three statuses, plus a result or an error, and only the first call that succeeds fixes the
 * outcome. The try methods return that success flag, while the set methods turn a false into a
 * thrown InvalidOperationException. When a token source is given, the constructor registers a
 * callback object on its token that calls trySetCancelled. Cancelling the source later, or passing
 * one that is already cancelled, therefore ends the task as cancelled.
 */
namespace hxasync
{
	/// <summary>
	/// The side that ends a task. With a token source, cancelling the source cancels the task.
	/// </summary>
	public class TaskCompletionSource<T> : global::haxe.lang.HxObject
	{
		/// <summary>
		/// Leaves task null, so __hx_ctor_hxasync_TaskCompletionSource must run before get_task or
		/// any set method is used.
		/// </summary>
		public TaskCompletionSource(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public TaskCompletionSource(global::hxasync.cancellation.CancellationTokenSource cancellationTokenSource = null)
		{
			// The class's own T is passed as the method's type argument, so the object in
			// TaskCompletionSource<object> only picks where the static helper lives and does not
			// change the task type.
			global::hxasync.TaskCompletionSource<object>.__hx_ctor_hxasync_TaskCompletionSource<T>(this, cancellationTokenSource);
		}
		
		
		public static void __hx_ctor_hxasync_TaskCompletionSource<T_c>(global::hxasync.TaskCompletionSource<T_c> __temp_me1, global::hxasync.cancellation.CancellationTokenSource cancellationTokenSource)
		{
			// The task is created before the registration because an already cancelled token runs
			// the callback inside register, and that callback needs the task.
			__temp_me1.task = new global::hxasync.Task<T_c>();
			if (( cancellationTokenSource != null ))
			{
				// The returned registration handle is dropped, so the callback stays on the token;
				// if it fires after the task has ended, trySetCancelled just returns false and
				// nothing is thrown.
				cancellationTokenSource.get_token().register(new global::hxasync.TaskCompletionSource_new_Fun<T_c>(__temp_me1));
			}
			
		}
		
		
		public global::hxasync.Task<T> task;
		
		public virtual global::hxasync.Task<T> get_task()
		{
			return this.task;
		}
		
		
		public virtual bool trySetResult(T result)
		{
			return this.task.complete(global::hxasync.Task.StatusRanToCompletion, result, default(object));
		}
		
		
		public virtual bool trySetError(object error)
		{
			return this.task.complete(global::hxasync.Task.StatusFaulted, default(T), error);
		}
		
		
		public virtual bool trySetCancelled(object reason = null)
		{
			return this.task.complete(global::hxasync.Task.StatusCanceled, default(T), default(object));
		}
		
		
		/// <summary>
		/// The set methods throw when the task has already ended.
		/// </summary>
		public virtual void setResult(T result)
		{
			// For example, setError followed by setResult makes trySetResult fail here, and the
			// second call throws instead of replacing the error.
			if ( ! (this.trySetResult(result)) )
			{
				throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.InvalidOperationException("Task is already completed"));
			}
			
		}
		
		
		public virtual void setError(object error)
		{
			if ( ! (this.trySetError(error)) )
			{
				throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.InvalidOperationException("Task is already completed"));
			}
			
		}
		
		
		public virtual void setException(object error)
		{
			this.setError(error);
		}
		
		
		public virtual void setCancelled()
		{
			if ( ! (this.trySetCancelled()) )
			{
				throw global::haxe.lang.HaxeException.wrap(new global::momo.cs.errors.InvalidOperationException("Task is already completed"));
			}
			
		}
		
		
		public virtual void setCanceled()
		{
			this.setCancelled();
		}
		
		
	}
	
	
	public class TaskCompletionSource_new_Fun<T> : global::haxe.lang.Function
	{
		public TaskCompletionSource_new_Fun(global::hxasync.TaskCompletionSource<T> _gthis) : base(0, 0)
		{
			this._gthis = _gthis;
		}
		
		
		public override object __hx_invoke0_o()
		{
			// The result is ignored, so cancelling a task that already ended is silent rather than
			// an error.
			this._gthis.trySetCancelled();
			return null;
		}
		
		
		public global::hxasync.TaskCompletionSource<T> _gthis;
		
	}
}
