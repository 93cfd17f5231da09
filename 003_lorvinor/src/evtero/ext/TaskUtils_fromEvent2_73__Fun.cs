/*
 * Handler that fromEvent2 subscribes to the event. When the event passes its argument, the handler
 * removes itself through unSubscribe and then completes the task with that value.
 */
using hxasync;

namespace evtero.ext
{
	public class TaskUtils_fromEvent2_73__Fun<T> : global::haxe.lang.Function
	{
		public    TaskUtils_fromEvent2_73__Fun(global::haxe.lang.Function unSubscribe, hxasync.TaskCompletionSource<core.OperationResult<T>> taskSource, global::haxe.lang.Function[] action) : base(1, 0){
			this.unSubscribe = unSubscribe;
			this.taskSource = taskSource;
			this.action = action;
		}
		
		
		public   global::haxe.lang.Function unSubscribe;
		
		public   hxasync.TaskCompletionSource<core.OperationResult<T>> taskSource;
		
		public   global::haxe.lang.Function[] action;
		
		/// <summary>
		/// Each argument arrives as a float/object pair. When the object slot is Runtime.undefined,
		/// the value is in the float slot and is boxed before the cast.
		/// </summary>
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			core.OperationResult<T> v = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (((core.OperationResult<T>) (((object) (__fn_float1) ))) ) : (((core.OperationResult<T>) (__fn_dyn1) )) ) );
			// action[0] holds this same instance, so this call removes this handler.
			this.unSubscribe.__hx_invoke1_o(0.0, this.action[0]);
			this.taskSource.trySetResult(v);
			return null;
		}
		
		
	}
}
