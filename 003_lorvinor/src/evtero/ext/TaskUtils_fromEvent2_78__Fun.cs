/*
 * Cancellation callback that fromEvent2 registers. It tries to cancel the pending task and removes
 * the event handler in the shared action slot only if that attempt reports success.
 */
using hxasync;

namespace evtero.ext
{
	public class TaskUtils_fromEvent2_78__Fun<T> : global::haxe.lang.Function
	{
		public    TaskUtils_fromEvent2_78__Fun(global::haxe.lang.Function unSubscribe, hxasync.TaskCompletionSource<core.OperationResult<T>> taskSource, global::haxe.lang.Function[] action) : base(0, 0){
			this.unSubscribe = unSubscribe;
			this.taskSource = taskSource;
			this.action = action;
		}
		
		
		public   global::haxe.lang.Function unSubscribe;
		
		public   hxasync.TaskCompletionSource<core.OperationResult<T>> taskSource;
		
		public   global::haxe.lang.Function[] action;
		
		public override   object __hx_invoke0_o() {
			// If the event already completed the task, the handler has removed itself, so the
			// unsubscribe call is skipped.
			if (this.taskSource.trySetCancelled(null)) {
				this.unSubscribe.__hx_invoke1_o(0.0, this.action[0]);
			}
			return null;
		}
		
		
	}
}
