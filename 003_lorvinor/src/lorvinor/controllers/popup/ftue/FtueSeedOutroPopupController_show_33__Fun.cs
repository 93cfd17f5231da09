using haxe.lang;

namespace lorvinor.controllers.popup.ftue {
	/// <summary>
	/// The popup was closed: the controller's task ends (with an error when showing failed).
	/// </summary>
	public class FtueSeedOutroPopupController_show_33__Fun : global::haxe.lang.Function {
		public FtueSeedOutroPopupController_show_33__Fun(global::haxe.lang.Function handleReject, global::hxasync.TaskCompletionSource<Unit> taskSource) : base(1, 0) {
			this.handleReject = handleReject;
			this.taskSource = taskSource;
		}

		public global::haxe.lang.Function handleReject;

		public global::hxasync.TaskCompletionSource<Unit> taskSource;

		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::core.OperationResult<Unit>> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::core.OperationResult<Unit>>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::core.OperationResult<Unit>>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.handleReject.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}

			this.taskSource.setResult(Unit.NOTHING);
			return default(object);
		}
	}
}
