/*
 * Holds the callbacks that the name-entry server popup chains onto its tasks. One passes an error
 * to a wrapped handler. One checks a finished task and sends only failures on. One is a default
 * handler that rethrows the error on a timer. The last handles the popup's result: it removes the
 * popup, posts a non-empty name through the player server communicator, and completes the server
 * popup as CLOSED. Each callback is a one-argument Function whose argument arrives either boxed or
 * as a number.
 */
using haxe.lang;

namespace lorvinor.serverpopup {
	public class MyNameServerController_showPopup_365__Fun : global::haxe.lang.Function {
		public MyNameServerController_showPopup_365__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// When the object slot holds Runtime.undefined, the caller passed a number in the
			// float slot, so that number is boxed; otherwise the object slot holds the error.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.errorHandler.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class MyNameServerController_showPopup_39__Fun_0 : global::haxe.lang.Function {
		public MyNameServerController_showPopup_39__Fun_0(global::haxe.lang.Function callback) : base(1, 0) {
			this.callback = callback;
		}

		public global::haxe.lang.Function callback;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The task arrives through the same two slots. A task that finished with a result
			// calls nothing, so success needs no handler here.
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.callback.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class MyNameServerController_showPopup_534__Fun : global::haxe.lang.Function {
		public MyNameServerController_showPopup_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.serverpopup.MyNameServerController_showPopup_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// A delay of 0 still defers the rethrow to a later timer tick, so it does not unwind
			// through the task code that reported the error.
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.serverpopup.MyNameServerController_showPopup_539__Fun(err), 0);
			return default(object);
		}
	}
}
namespace lorvinor.serverpopup {
	/// <summary>
	/// The name the player entered goes to the server as the profile's new name; the popup
	/// controller goes and the server popup ends as closed.
	/// </summary>
	public class MyNameServerController_showPopup_33__Fun : global::haxe.lang.Function {
		public MyNameServerController_showPopup_33__Fun(global::lorvinor.controllers.popup.ftue.MyNamePopupController popup, global::lorvinor.serverpopup.MyNameServerController _gthis, global::haxe.lang.Function callback) : base(1, 0) {
			this.popup = popup;
			this._gthis = _gthis;
			this.callback = callback;
		}
		public global::lorvinor.controllers.popup.ftue.MyNamePopupController popup;
		public global::lorvinor.serverpopup.MyNameServerController _gthis;
		public global::haxe.lang.Function callback;
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<string> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<string>) ((object) (__fn_float1) )) : ((global::hxasync.Task<string>) (__fn_dyn1) ));
			// The popup controller is removed first, so it goes away on every outcome, failed ones
			// included.
			this._gthis.removeController(this.popup);
			// On a fault or cancellation the error goes to callback and the server popup is not
			// completed here; completion is left to whatever callback does.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.callback.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			string name = task.get_result().value;
			// An empty or null name sends nothing but still closes the popup. Whatever
			// postUpdateProfile returns is dropped, so completion does not wait for the server.
			if (!string.IsNullOrEmpty(name)) {
				this._gthis._playerServerCommunicator.postUpdateProfile(this._gthis._userDataProvider.userId, name, null, null);
			}
			this._gthis.complete(new global::lorvinor.serverpopup.ServerPopupResult(this._gthis, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null));
			return default(object);
		}
	}
}
