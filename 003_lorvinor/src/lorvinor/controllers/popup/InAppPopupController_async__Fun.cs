/*
 * Function objects for the error path of the in-app popup's show step. Each takes one argument and
 * returns null. One forwards an error to the function it wraps. One passes on the error of a
 * faulted or cancelled task. The third faults a task completion source with the error, so the task
 * of that source ends faulted.
 */
using System;
using haxe.lang;
using hxasync;
using lorvinor.presenters.popup;

namespace lorvinor.controllers.popup {
	public class InAppPopupController_show_365__Fun : global::haxe.lang.Function {
		public InAppPopupController_show_365__Fun(global::haxe.lang.Function resolve) : base(1, 0) {
			this.resolve = resolve;
		}

		/// <summary>
		/// The function that every error is passed to, unchanged. It is set once, in the
		/// constructor.
		/// </summary>
		public global::haxe.lang.Function resolve;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// An argument passed as a number arrives in __fn_float1, with __fn_dyn1 set to
			// undefined, so in that case the error is boxed from the float.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.resolve.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.popup {
	public class InAppPopupController_show_39__Fun : global::haxe.lang.Function {
		public InAppPopupController_show_39__Fun(global::haxe.lang.Function onSafeError) : base(1, 0) {
			this.onSafeError = onSafeError;
		}

		public global::haxe.lang.Function onSafeError;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			// A task that ran to completion reaches neither branch, so nothing is called for it.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onSafeError.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.controllers.popup {
	public class InAppPopupController_show_545__Fun : global::haxe.lang.Function {
		public InAppPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<global::lorvinor.presenters.popup.InAppPopupResult> completionSource) : base(1, 0) {
			this.completionSource = completionSource;
		}

		public global::hxasync.TaskCompletionSource<global::lorvinor.presenters.popup.InAppPopupResult> completionSource;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// setException leaves the source's task faulted, so whoever awaits it gets this error.
			this.completionSource.setException(err);
			return default(object);
		}
	}
}


