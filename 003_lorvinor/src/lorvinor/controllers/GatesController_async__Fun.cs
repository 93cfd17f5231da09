
namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GatesController_onInitialize_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GatesController_onInitialize_365__Fun(global::haxe.lang.Function onCatchError) : base(onCatchError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GatesController_onInitialize_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GatesController_onInitialize_39__Fun(global::haxe.lang.Function ___tryCatch) : base(___tryCatch) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GatesController_onInitialize_39__Fun_0 : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GatesController_onInitialize_39__Fun_0(global::haxe.lang.Function ___tryCatch) : base(___tryCatch) {
		}
	}
}


namespace lorvinor.controllers {
	public class GatesController_onInitialize_534__Fun : global::haxe.lang.Function {
		public GatesController_onInitialize_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GatesController_onInitialize_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GatesController_onInitialize_539__Fun(err), 0);
			return default(object);
		}
	}
}


