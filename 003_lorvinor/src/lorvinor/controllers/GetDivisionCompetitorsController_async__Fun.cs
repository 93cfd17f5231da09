
namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GetDivisionCompetitorsController_onStart_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GetDivisionCompetitorsController_onStart_365__Fun(global::haxe.lang.Function onCatchError) : base(onCatchError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GetDivisionCompetitorsController_onStart_534__Fun : global::haxe.lang.Function {
		public GetDivisionCompetitorsController_onStart_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GetDivisionCompetitorsController_onStart_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GetDivisionCompetitorsController_onStart_539__Fun(err), 0);
			return default(object);
		}
	}
}


