namespace lorvinor.controllers {
	/// <summary>
	/// The popup was left: a shown popup ends the controller's task with its value (Unit), a
	/// popup closed without one cancels it, and a failed show goes to the error handler.
	/// </summary>
	public class GatesPopupController_show_33__Fun : global::haxe.lang.Function {
		public GatesPopupController_show_33__Fun(global::haxe.lang.Function ___tryCatch, global::hxasync.TaskCompletionSource<global::Unit> _g) : base(1, 0) {
			this.___tryCatch = ___tryCatch;
			this._g = _g;
		}
		
		public global::haxe.lang.Function ___tryCatch;
		
		public global::hxasync.TaskCompletionSource<global::Unit> _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::core.OperationResult<global::Unit>> task = ((global::hxasync.Task<global::core.OperationResult<global::Unit>>) (__fn_dyn1) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			else if (task.getResult().isSucceeded()) {
				this._g.setResult(task.getResult().option);
			}
			else if (( task.getResult().error != null )) {
				this.___tryCatch.__hx_invoke1_o(0.0, task.getResult().error);
			}
			else {
				this._g.setCancelled();
			}
			
			return default(object);
		}
	}
}
