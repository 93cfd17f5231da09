/*
 * Continuation for a Task<Unit>: a faulted or cancelled task sends its error to the stored
 * ___tryCatch handler, and any other task resolves the stored completion source with an empty
 * Unit.
 */
namespace lorvinor.controllers {
	public class GameTableController_dispatchLongActionEnded_33__Fun : haxe.lang.Function {
		
		public    GameTableController_dispatchLongActionEnded_33__Fun(haxe.lang.Function ___tryCatch, hxasync.TaskCompletionSource<Unit> ___tcs) : base(1, 0) {
			this.___tryCatch = ___tryCatch;
			this.___tcs = ___tcs;
		}
		
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The argument can arrive in either slot; undefined in the object slot means the task
			// came through the float slot.
			hxasync.Task<Unit> hx__closure_0 = ( (__fn_dyn1 == haxe.lang.Runtime.undefined) ? ((hxasync.Task<Unit>) ((object) (__fn_float1)) ) : ((hxasync.Task<Unit>) (__fn_dyn1) ) );
			if ((( hx__closure_0.get_isFaulted() || hx__closure_0.get_isCancelled() ))) {
				this.___tryCatch.__hx_invoke1_o(default(double), hx__closure_0.get_error());
			}
			else {
				// An exception thrown by setResult is unwrapped and recorded in
				// haxe.lang.Exceptions.exception, then dropped; it does not reach ___tryCatch.
				try {
					this.___tcs.setResult(default(global::Unit));
				}
				catch (System.Exception __temp_catchallException369){
					haxe.lang.Exceptions.exception = __temp_catchallException369;
					object e = __temp_catchallException369;
					{
						if (( e is haxe.lang.HaxeException )) {
							e = ((haxe.lang.HaxeException) (e) ).obj;
						}
						
					}
					
				}
				
			}
			
			return null;
		}
		
		
		public    haxe.lang.Function ___tryCatch;
		
		public    hxasync.TaskCompletionSource<Unit> ___tcs;
		
	}
}
