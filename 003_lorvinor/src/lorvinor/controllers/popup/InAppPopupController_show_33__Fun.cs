namespace lorvinor.controllers.popup {
	/// <summary>
	/// The popup was left: a shown popup ends the controller's task with its value (the in-app popup result), a
	/// popup closed without one cancels it, and a failed show goes to the error handler.
	/// </summary>
	public class InAppPopupController_show_33__Fun : global::haxe.lang.Function {
		public InAppPopupController_show_33__Fun(global::haxe.lang.Function onSafeError, global::hxasync.TaskCompletionSource<global::lorvinor.presenters.popup.InAppPopupResult> completionSource) : base(1, 0) {
			this.onSafeError = onSafeError;
			this.completionSource = completionSource;
		}
		
		public global::haxe.lang.Function onSafeError;
		
		public global::hxasync.TaskCompletionSource<global::lorvinor.presenters.popup.InAppPopupResult> completionSource;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::core.OperationResult<global::lorvinor.presenters.popup.InAppPopupResult>> task = ((global::hxasync.Task<global::core.OperationResult<global::lorvinor.presenters.popup.InAppPopupResult>>) (__fn_dyn1) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.onSafeError.__hx_invoke1_o(0.0, task.get_error());
			}
			else if (task.getResult().isSucceeded()) {
				this.completionSource.setResult(task.getResult().option);
			}
			else if (( task.getResult().error != null )) {
				this.onSafeError.__hx_invoke1_o(0.0, task.getResult().error);
			}
			else {
				this.completionSource.setCancelled();
			}
			
			return default(object);
		}
	}
}
