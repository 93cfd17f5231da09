using System;

namespace lorvinor.controllers.popup {
	public class SendLogsPopupController_onActionButtonClicked_365__Fun : global::haxe.lang.Function {
		public SendLogsPopupController_onActionButtonClicked_365__Fun(global::haxe.lang.Function onComplete1) : base(1, 0) {
			this.onComplete1 = onComplete1;
		}

		public global::haxe.lang.Function onComplete1;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.onComplete1.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.popup {
	public class SendLogsPopupController_onActionButtonClicked_39__Fun : global::haxe.lang.Function {
		public SendLogsPopupController_onActionButtonClicked_39__Fun(global::haxe.lang.Function onError1) : base(1, 0) {
			this.onError1 = onError1;
		}

		public global::haxe.lang.Function onError1;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onError1.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.controllers.popup {
	public class SendLogsPopupController_onActionButtonClicked_534__Fun : global::haxe.lang.Function {
		public SendLogsPopupController_onActionButtonClicked_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_539__Fun(err), 0);
			return default(object);
		}
	}


	public class SendLogsPopupController_onActionButtonClicked_539__Fun : global::haxe.lang.Function {
		public SendLogsPopupController_onActionButtonClicked_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers.popup {
	public class SendLogsPopupController_show_365__Fun : global::haxe.lang.Function {
		public SendLogsPopupController_show_365__Fun(global::haxe.lang.Function onComplete1) : base(1, 0) {
			this.onComplete1 = onComplete1;
		}

		public global::haxe.lang.Function onComplete1;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.onComplete1.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.popup {
	public class SendLogsPopupController_show_39__Fun : global::haxe.lang.Function {
		public SendLogsPopupController_show_39__Fun(global::haxe.lang.Function onError1) : base(1, 0) {
			this.onError1 = onError1;
		}

		public global::haxe.lang.Function onError1;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onError1.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.controllers.popup {
	public class SendLogsPopupController_show_545__Fun : global::haxe.lang.Function {
		public SendLogsPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<Unit> tcs) : base(1, 0) {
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


