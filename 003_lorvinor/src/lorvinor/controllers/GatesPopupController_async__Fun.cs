using System;

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GatesPopupController_show_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GatesPopupController_show_365__Fun(global::haxe.lang.Function presenter) : base(presenter) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GatesPopupController_show_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GatesPopupController_show_39__Fun(global::haxe.lang.Function ___tryCatch) : base(___tryCatch) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as GameTableController_dispatchLongActionEnded_545__Fun.
	/// </summary>
	public class GatesPopupController_show_545__Fun : global::lorvinor.controllers.GameTableController_dispatchLongActionEnded_545__Fun {
		public GatesPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<Unit> _g) : base(_g) {
		}
	}
}


