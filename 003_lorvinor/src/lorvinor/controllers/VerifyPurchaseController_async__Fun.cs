using System;
using haxe.lang;

namespace lorvinor.controllers {
	public class VerifyPurchaseController_onStart_365__Fun : global::haxe.lang.Function {
		public VerifyPurchaseController_onStart_365__Fun(global::haxe.lang.Function err) : base(1, 0) {
			this.err = err;
		}

		public global::haxe.lang.Function err;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.err.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class VerifyPurchaseController_onStart_534__Fun : global::haxe.lang.Function {
		public VerifyPurchaseController_onStart_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.VerifyPurchaseController_onStart_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.VerifyPurchaseController_onStart_539__Fun(err), 0);
			return default(object);
		}
	}
}


