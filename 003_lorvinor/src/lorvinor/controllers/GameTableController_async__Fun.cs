using haxe.lang;

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_dispatchLongActionEnded_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_dispatchLongActionEnded_365__Fun(global::haxe.lang.Function failResult) : base(failResult) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_dispatchLongActionEnded_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_dispatchLongActionEnded_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_handleMajorGameRequestError_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_handleMajorGameRequestError_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_handleMajorGameRequestError_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_handleMajorGameRequestError_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_handleMajorGameRequestError_534__Fun : global::haxe.lang.Function {
		public GameTableController_handleMajorGameRequestError_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_handleMajorGameRequestError_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_handleMajorGameRequestError_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_joinGame_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_joinGame_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_joinGame_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_joinGame_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_joinGame_534__Fun : global::haxe.lang.Function {
		public GameTableController_joinGame_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_joinGame_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_joinGame_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_joinNewTable_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_joinNewTable_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_joinNewTable_39__Fun_3 : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_joinNewTable_39__Fun_3(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_joinNewTable_39__Fun_4 : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_joinNewTable_39__Fun_4(global::haxe.lang.Function ___tryCatch) : base(___tryCatch) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_joinNewTable_39__Fun_5 : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_joinNewTable_39__Fun_5(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_joinNewTable_534__Fun : global::haxe.lang.Function {
		public GameTableController_joinNewTable_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_joinNewTable_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_joinNewTable_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_makeFastPurchaseOnJoinNewTable_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_makeFastPurchaseOnJoinNewTable_365__Fun(global::haxe.lang.Function failResult) : base(failResult) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_makeFastPurchaseOnJoinNewTable_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_makeFastPurchaseOnJoinNewTable_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_onGetChipsClicked_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_onGetChipsClicked_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_onGetChipsClicked_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_onGetChipsClicked_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_onGetChipsClicked_534__Fun : global::haxe.lang.Function {
		public GameTableController_onGetChipsClicked_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_onGetChipsClicked_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_onGetChipsClicked_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_onInviteBtnClicked_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_onInviteBtnClicked_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_onInviteBtnClicked_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_onInviteBtnClicked_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_onInviteBtnClicked_534__Fun : global::haxe.lang.Function {
		public GameTableController_onInviteBtnClicked_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_onInviteBtnClicked_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_onInviteBtnClicked_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_onNewTableClicked_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_onNewTableClicked_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_onNewTableClicked_534__Fun : global::haxe.lang.Function {
		public GameTableController_onNewTableClicked_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_onNewTableClicked_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_onNewTableClicked_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_onRebuy_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_onRebuy_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_onRebuy_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_onRebuy_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_onRebuy_534__Fun : global::haxe.lang.Function {
		public GameTableController_onRebuy_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_onRebuy_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_onRebuy_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_onStart_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_onStart_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_onStart_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_onStart_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_onStart_534__Fun : global::haxe.lang.Function {
		public GameTableController_onStart_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_onStart_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_onStart_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_proceedFastPurchaseByProductId_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_proceedFastPurchaseByProductId_365__Fun(global::haxe.lang.Function failResult) : base(failResult) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_proceedFastPurchaseByProductId_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_proceedFastPurchaseByProductId_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_proceedRebuy_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_proceedRebuy_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_proceedRebuy_534__Fun : global::haxe.lang.Function {
		public GameTableController_proceedRebuy_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_proceedRebuy_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_proceedRebuy_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_proceedServerErrorOnJoinRebuy_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_proceedServerErrorOnJoinRebuy_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_proceedServerErrorOnJoinRebuy_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_proceedServerErrorOnJoinRebuy_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_proceedServerErrorOnJoinRebuy_534__Fun : global::haxe.lang.Function {
		public GameTableController_proceedServerErrorOnJoinRebuy_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_proceedServerErrorOnJoinRebuy_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_proceedServerErrorOnJoinRebuy_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_refreshTargetListData_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_refreshTargetListData_365__Fun(global::haxe.lang.Function failResult) : base(failResult) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_refreshTargetListData_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_refreshTargetListData_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_showBuyInPopup_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_showBuyInPopup_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_showBuyInPopup_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_showBuyInPopup_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_showBuyInPopup_534__Fun : global::haxe.lang.Function {
		public GameTableController_showBuyInPopup_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_showBuyInPopup_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_showBuyInPopup_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_showEmptyTablePopup_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_showEmptyTablePopup_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_showEmptyTablePopup_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_showEmptyTablePopup_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_showEmptyTablePopup_534__Fun : global::haxe.lang.Function {
		public GameTableController_showEmptyTablePopup_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_showEmptyTablePopup_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_showEmptyTablePopup_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_showErrorPopup_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_showErrorPopup_365__Fun(global::haxe.lang.Function failResult) : base(failResult) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_showErrorPopup_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_showErrorPopup_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_showProfilePopup_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_showProfilePopup_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_showProfilePopup_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_showProfilePopup_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_showProfilePopup_534__Fun : global::haxe.lang.Function {
		public GameTableController_showProfilePopup_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_showProfilePopup_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_showProfilePopup_539__Fun(err), 0);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class GameTableController_updatePokerRound_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public GameTableController_updatePokerRound_365__Fun(global::haxe.lang.Function unhandledError) : base(unhandledError) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_updatePokerRound_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_updatePokerRound_39__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_updatePokerRound_534__Fun : global::haxe.lang.Function {
		public GameTableController_updatePokerRound_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.GameTableController_updatePokerRound_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.GameTableController_updatePokerRound_539__Fun(err), 0);
			return default(object);
		}
	}
}
