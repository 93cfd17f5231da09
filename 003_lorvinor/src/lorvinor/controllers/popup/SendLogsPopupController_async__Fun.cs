/*
 * Function objects used by the send-logs popup's show and by its button press. The 365 and 39
 * steps reuse the in-app popup's error forwarding and task checking. The 545 steps reuse the
 * league info popup's faulting of a Unit task source. The 534 step is a fallback error handler: it
 * hands the error to the 539 step through a timer, and the 539 step throws it when the timer
 * fires.
 */
using System;

namespace lorvinor.controllers.popup {
	/// <summary>
	/// The same step as InAppPopupController_show_365__Fun.
	/// </summary>
	public class SendLogsPopupController_onActionButtonClicked_365__Fun : global::lorvinor.controllers.popup.InAppPopupController_show_365__Fun {
		/// <summary>
		/// Takes the function to forward errors to as onComplete1 and passes it to the base, where
		/// it is kept as resolve.
		/// </summary>
		public SendLogsPopupController_onActionButtonClicked_365__Fun(global::haxe.lang.Function onComplete1) : base(onComplete1) {
		}
	}
}


namespace lorvinor.controllers.popup {
	/// <summary>
	/// The same step as InAppPopupController_show_39__Fun.
	/// </summary>
	public class SendLogsPopupController_onActionButtonClicked_39__Fun : global::lorvinor.controllers.popup.InAppPopupController_show_39__Fun {
		public SendLogsPopupController_onActionButtonClicked_39__Fun(global::haxe.lang.Function onError1) : base(onError1) {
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
			// The throw is handed to the timer instead of being done here, so this call itself
			// returns without throwing.
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.popup.SendLogsPopupController_onActionButtonClicked_539__Fun(err), 0);
			return default(object);
		}
	}


	/// <summary>
	/// Holds one error until the timer invokes it; it takes no arguments.
	/// </summary>
	public class SendLogsPopupController_onActionButtonClicked_539__Fun : global::haxe.lang.Function {
		public SendLogsPopupController_onActionButtonClicked_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			// wrap turns the stored value, which need not be an exception object, into one that
			// can be thrown.
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers.popup {
	/// <summary>
	/// The same step as InAppPopupController_show_365__Fun.
	/// </summary>
	public class SendLogsPopupController_show_365__Fun : global::lorvinor.controllers.popup.InAppPopupController_show_365__Fun {
		public SendLogsPopupController_show_365__Fun(global::haxe.lang.Function onComplete1) : base(onComplete1) {
		}
	}
}


namespace lorvinor.controllers.popup {
	/// <summary>
	/// The same step as InAppPopupController_show_39__Fun.
	/// </summary>
	public class SendLogsPopupController_show_39__Fun : global::lorvinor.controllers.popup.InAppPopupController_show_39__Fun {
		public SendLogsPopupController_show_39__Fun(global::haxe.lang.Function onError1) : base(onError1) {
		}
	}
}


namespace lorvinor.controllers.popup {
	/// <summary>
	/// The same step as LeagueInfoPopupController_show_545__Fun.
	/// </summary>
	public class SendLogsPopupController_show_545__Fun : global::lorvinor.controllers.popup.LeagueInfoPopupController_show_545__Fun {
		public SendLogsPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<Unit> tcs) : base(tcs) {
		}
	}
}


