namespace hxasync.tools
{
	/// <summary>
	/// Glue used by the code generated for async functions.
	/// </summary>
	public class AsyncCallStack : global::haxe.lang.HxObject
	{
		public AsyncCallStack()
		{
		}
		
		
		/// <summary>
		/// Gives an awaited task the task type the continuations expect; a missing task counts as
		/// one completed with no result.
		/// </summary>
		public static global::hxasync.Task<T> csWrap<T>(global::hxasync.Task<T> task)
		{
			if (( task == null ))
			{
				return global::hxasync.Task<object>.forResult<T>(default(global::haxe.lang.Null<T>), null);
			}
			
			return task;
		}
		
		
		/// <summary>
		/// A failed operation result carrying the error.
		/// </summary>
		public static global::core.OperationResult<T> errorResult<T>(object error)
		{
			return global::core.OperationResult<object>.fail<T>(error);
		}
		
		
	}
}
