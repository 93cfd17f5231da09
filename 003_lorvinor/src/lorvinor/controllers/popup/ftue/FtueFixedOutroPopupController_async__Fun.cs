/*
 * Error-path function objects for the fixed outro popup's show, built the same way as the in-app
 * popup's. One forwards an error to the function it wraps. One forwards only the error of a
 * faulted or cancelled task. The third faults a Unit task completion source with the error. Each
 * takes one argument and returns null.
 */
using haxe.lang;

namespace lorvinor.controllers.popup.ftue {
	public class FtueFixedOutroPopupController_show_365__Fun : global::haxe.lang.Function {
		public FtueFixedOutroPopupController_show_365__Fun(global::haxe.lang.Function transformInnerResultFun) : base(1, 0) {
			this.transformInnerResultFun = transformInnerResultFun;
		}

		public global::haxe.lang.Function transformInnerResultFun;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// An argument passed as a number arrives in __fn_float1 with __fn_dyn1 undefined, so
			// the error is boxed from the float.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.transformInnerResultFun.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.popup.ftue {
	public class FtueFixedOutroPopupController_show_39__Fun : global::haxe.lang.Function {
		public FtueFixedOutroPopupController_show_39__Fun(global::haxe.lang.Function reportExceptionFun) : base(1, 0) {
			this.reportExceptionFun = reportExceptionFun;
		}

		public global::haxe.lang.Function reportExceptionFun;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			// A task that ran to completion calls nothing here.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.reportExceptionFun.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.controllers.popup.ftue {
	public class FtueFixedOutroPopupController_show_545__Fun : global::haxe.lang.Function {
		public FtueFixedOutroPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<Unit> tcs) : base(1, 0) {
			this.tcs = tcs;
		}

		public global::hxasync.TaskCompletionSource<Unit> tcs;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// setException leaves the source's task faulted with this error for whoever awaits it.
			this.tcs.setException(err);
			return default(object);
		}
	}
}
