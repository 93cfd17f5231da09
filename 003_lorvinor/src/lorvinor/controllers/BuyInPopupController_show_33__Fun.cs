namespace lorvinor.controllers {
	/// <summary>
	/// Continuation of show: the popup's outcome settles the buy-in task.
	/// </summary>
	public class BuyInPopupController_show_33__Fun : global::haxe.lang.Function {
		public BuyInPopupController_show_33__Fun(global::haxe.lang.Function ___tryCatch, global::hxasync.TaskCompletionSource<lorvinor.presenters.BuyInPopupResult> taskCompletionSource) : base(1, 0) {
			this.___tryCatch = ___tryCatch;
			this.taskCompletionSource = taskCompletionSource;
		}
		
		
		/// <summary>
		/// A chosen buy-in completes the task with it; a popup that failed with an error faults
		/// it, and one closed without a result cancels it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::core.OperationResult<lorvinor.presenters.BuyInPopupResult>> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::core.OperationResult<lorvinor.presenters.BuyInPopupResult>>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::core.OperationResult<lorvinor.presenters.BuyInPopupResult>>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			else {
				global::core.OperationResult<lorvinor.presenters.BuyInPopupResult> result = task.get_result().value;
				if (result.isSucceeded()) {
					this.taskCompletionSource.setResult(result.option);
				}
				else if (( result.error != null )) {
					this.taskCompletionSource.setException(result.error);
				}
				else {
					this.taskCompletionSource.setCanceled();
				}
				
			}
			
			return default(object);
		}
		
		
		public global::haxe.lang.Function ___tryCatch;
		
		public global::hxasync.TaskCompletionSource<lorvinor.presenters.BuyInPopupResult> taskCompletionSource;
		
	}
}
