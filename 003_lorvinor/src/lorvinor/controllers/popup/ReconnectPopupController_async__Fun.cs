
namespace lorvinor.controllers.popup {
	public class ReconnectPopupController_show_365__Fun : global::haxe.lang.Function {
		public ReconnectPopupController_show_365__Fun(global::haxe.lang.Function complete) : base(1, 0) {
			this.complete = complete;
		}

		public global::haxe.lang.Function complete;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.complete.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.popup {
	public class ReconnectPopupController_show_39__Fun : global::haxe.lang.Function {
		public ReconnectPopupController_show_39__Fun(global::haxe.lang.Function onError) : base(1, 0) {
			this.onError = onError;
		}

		public global::haxe.lang.Function onError;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onError.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.controllers.popup {
	public class ReconnectPopupController_show_545__Fun : global::haxe.lang.Function {
		public ReconnectPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<Unit> tcs) : base(1, 0) {
			this.tcs = tcs;
		}

		public global::hxasync.TaskCompletionSource<Unit> tcs;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.tcs.setException(err);
			return default(object);
		}
	}
}


