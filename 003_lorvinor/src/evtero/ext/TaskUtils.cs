/*
 * Static helpers that connect callback-style code to the engine's thread and to hxasync tasks.
 * initialize stores a thread environment in the shared syncContext field, and marshall later casts
 * that field to IMarshaller to queue a Haxe function, so initialize must run first. fromEvent2
 * turns a one-shot event into a task. It subscribes a handler closure, and whichever comes first,
 * the event firing or the token cancelling, completes the task and removes the handler through the
 * unsubscribe function.
 */
using hxasync;
using hxasync.cancellation;

namespace evtero.ext
{
	public sealed class TaskUtils : haxe.lang.HxObject
	{
		public    TaskUtils(haxe.lang.EmptyObject empty){
		}
		
		
		public    TaskUtils() {
			global::evtero.ext.TaskUtils.__hx_ctor_evtero_ext_TaskUtils(this);
		}
		
		
		public static   void __hx_ctor_evtero_ext_TaskUtils(global::evtero.ext.TaskUtils __temp_me152) {
		}
		
		
		public static   void initialize(Evtero.IThreadEnvironment threadEnvironment) {
			// Overwrites any earlier environment. The object must also be an IMarshaller, or the
			// cast in marshall fails.
			global::evtero.ext.TaskUtils.syncContext = threadEnvironment;
		}
		
		
		/// <summary>
		/// Wraps func so its no-argument call can be handed over as a System.Action; the marshaller
		/// decides when and on which thread func runs.
		/// </summary>
		public static   void marshall(global::haxe.lang.Function func) {
			( ( Evtero.IMarshaller ) (global::evtero.ext.TaskUtils.syncContext) ).Marshal(new System.Action(new evtero.ext.TaskUtils_marshall_25__Fun(func).Delegate));
		}
		
		
		public static   hxasync.Task<core.OperationResult<T>> fromEvent2<T>(global::haxe.lang.Function subscribe, global::haxe.lang.Function unSubscribe, hxasync.cancellation.CancellationToken cancellationToken) {
			// A null token is replaced by CancellationToken.none() so the register call below
			// always has an object to call.
			if (( cancellationToken == null )) {
				cancellationToken = hxasync.cancellation.CancellationToken.none();
			}
			hxasync.TaskCompletionSource<core.OperationResult<T>> source = new hxasync.TaskCompletionSource<core.OperationResult<T>>(default(hxasync.cancellation.CancellationTokenSource));
			// A one-element array lets the handler and the cancel closure share one handler
			// instance, including the handler itself. Both pass action[0] to unSubscribe, so they
			// remove exactly what subscribe added.
			global::haxe.lang.Function[] action = new global::haxe.lang.Function[]{default(global::haxe.lang.Function)};
			action[0] = new evtero.ext.TaskUtils_fromEvent2_73__Fun<T>(unSubscribe, source, action);
			// Subscribes before registering for cancellation; the handler is in the slot before
			// either closure can read it.
			subscribe.__hx_invoke1_o(0.0, action[0]);
			cancellationToken.register(new evtero.ext.TaskUtils_fromEvent2_78__Fun<T>(unSubscribe, source, action));
			// The task's value is the OperationResult the event passes in; on cancellation the
			// task is cancelled instead.
			return source.task;
		}
		
		
		public static   object __hx_createEmpty() {
			return new global::evtero.ext.TaskUtils(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static   object __hx_create(global::Array arr) {
			return new global::evtero.ext.TaskUtils();
		}
		
		
		/// <summary>
		/// Process-wide slot shared by every caller of marshall.
		/// </summary>
		public static global:: Evtero.IThreadEnvironment syncContext;
		
	}
}
