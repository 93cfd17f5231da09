/*
 * Holds continuation closures for the buy-in popup controller's proceedFastPurchase and show
 * methods. The 365 closures forward an error to a captured fail Function. show_39__Fun sends only
 * faulted or cancelled outcomes on to ___tryCatch. show_545__Fun faults the
 * TaskCompletionSource<BuyInPopupResult> it captures, so an error ends up either in a handler or
 * in that task. The default handler rethrows the error from a timer.
 */
using System;
using haxe.lang;

namespace lorvinor.controllers {
	public class BuyInPopupController_proceedFastPurchase_365__Fun : global::haxe.lang.Function {
		public BuyInPopupController_proceedFastPurchase_365__Fun(global::haxe.lang.Function fail) : base(1, 0) {
			this.fail = fail;
		}

		public global::haxe.lang.Function fail;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// A numeric error arrives in __fn_float1 with __fn_dyn1 undefined and is boxed; any
			// other value comes through __fn_dyn1.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.fail.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class BuyInPopupController_proceedFastPurchase_534__Fun : global::haxe.lang.Function {
		public BuyInPopupController_proceedFastPurchase_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// A delay of 0 still defers to the timer, so the error is raised only after this
			// handler and its caller have returned.
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class BuyInPopupController_show_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		/// <summary>
		/// fail is stored in the inherited fail field.
		/// </summary>
		public BuyInPopupController_show_365__Fun(global::haxe.lang.Function fail) : base(fail) {
		}
	}
}


namespace lorvinor.controllers {
	public class BuyInPopupController_show_39__Fun : global::haxe.lang.Function {
		public BuyInPopupController_show_39__Fun(global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.___tryCatch = ___tryCatch;
		}

		public global::haxe.lang.Function ___tryCatch;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			// A task that ran to completion passes through without any call.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class BuyInPopupController_show_545__Fun : global::haxe.lang.Function {
		public BuyInPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<lorvinor.presenters.BuyInPopupResult> taskCompletionSource) : base(1, 0) {
			this.taskCompletionSource = taskCompletionSource;
		}

		public global::hxasync.TaskCompletionSource<lorvinor.presenters.BuyInPopupResult> taskCompletionSource;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// setException throws InvalidOperationException if the source has already ended, for
			// example when the popup's outcome already set a result.
			this.taskCompletionSource.setException(err);
			return default(object);
		}
	}
}


