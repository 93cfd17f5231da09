/*
 * Finishes the wait on the error popup by sorting its task three ways. A faulted or cancelled task
 * goes to the try-catch function. Otherwise the chosen button is unwrapped, the alert's controller
 * is removed from the table controller, and the completion source gets the button.
 */
namespace lorvinor.controllers {
	/// <summary>
	/// Continuation run when the error popup closes: the popup's controller is removed and the
	/// button the player chose completes showErrorPopup's task.
	/// </summary>
	public class GameTableController_showErrorPopup_33__Fun : global::haxe.lang.Function {
		public GameTableController_showErrorPopup_33__Fun(global::lorvinor.controllers.popup.ErrorPopupController alert, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch, global::hxasync.TaskCompletionSource<global::lorvinor.presenters.SystemPopupResult> ___tcs) : base(1, 0) {
			this.alert = alert;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
			this.___tcs = ___tcs;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The argument may arrive in the number slot or the object slot, so the task is taken
			// from whichever one is not undefined.
			global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				// On this path the alert stays registered and ___tcs is never set; only the error
				// handler hears of it.
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			else {
				global::lorvinor.presenters.SystemPopupResult result = task.get_result().value;
				this._g.removeController(this.alert);
				// Removal comes first, so code that resumes from setResult finds the popup gone.
				this.___tcs.setResult(result);
			}
			
			return default(object);
		}
		
		
		public global::lorvinor.controllers.popup.ErrorPopupController alert;
		
		public global::lorvinor.controllers.GameTableController _g;
		
		public global::haxe.lang.Function ___tryCatch;
		
		public global::hxasync.TaskCompletionSource<global::lorvinor.presenters.SystemPopupResult> ___tcs;
		
	}
}
