namespace lorvinor.controllers.popup {
	/// <summary>
	/// The popup was left: a shown popup ends the controller's task with its value (Unit), a
	/// popup closed without one (its close button sends none) ends it too, and a failed show goes to the error handler.
	/// </summary>
	public class LeagueInfoPopupController_show_33__Fun : global::haxe.lang.Function {
		public LeagueInfoPopupController_show_33__Fun(global::haxe.lang.Function onError, global::hxasync.TaskCompletionSource<global::Unit> tcs) : base(1, 0) {
			this.onError = onError;
			this.tcs = tcs;
		}
		
		public global::haxe.lang.Function onError;
		
		public global::hxasync.TaskCompletionSource<global::Unit> tcs;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::core.OperationResult<global::Unit>> task = ((global::hxasync.Task<global::core.OperationResult<global::Unit>>) (__fn_dyn1) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.onError.__hx_invoke1_o(0.0, task.get_error());
			}
			else if (task.getResult().isSucceeded()) {
				this.tcs.setResult(task.getResult().option);
			}
			else if (( task.getResult().error != null )) {
				this.onError.__hx_invoke1_o(0.0, task.getResult().error);
			}
			else {
				this.tcs.setResult(global::Unit.NOTHING);
			}
			
			return default(object);
		}
	}
}
