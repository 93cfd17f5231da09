using haxe.lang;

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_handleAllPopupsComplete_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_handleAllPopupsComplete_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_handleAllPopupsComplete_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_handleAllPopupsComplete_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_handleAllPopupsComplete_534__Fun : global::haxe.lang.Function {
		public LobbyController_handleAllPopupsComplete_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	public class LobbyController_handleAllPopupsComplete_539__Fun : global::haxe.lang.Function {
		public LobbyController_handleAllPopupsComplete_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_handleClaimBonusData_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_handleClaimBonusData_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_handleClaimBonusData_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_handleClaimBonusData_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_handleClaimBonusData_534__Fun : global::haxe.lang.Function {
		public LobbyController_handleClaimBonusData_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_handleClaimBonusData_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_handleClaimBonusData_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as LobbyController_handleAllPopupsComplete_539__Fun.
	/// </summary>
	public class LobbyController_handleClaimBonusData_539__Fun : global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun {
		public LobbyController_handleClaimBonusData_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_onGetChips_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_onGetChips_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_onGetChips_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_onGetChips_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onGetChips_534__Fun : global::haxe.lang.Function {
		public LobbyController_onGetChips_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_onGetChips_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_onGetChips_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as LobbyController_handleAllPopupsComplete_539__Fun.
	/// </summary>
	public class LobbyController_onGetChips_539__Fun : global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun {
		public LobbyController_onGetChips_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_onInvite_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_onInvite_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_onInvite_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_onInvite_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onInvite_534__Fun : global::haxe.lang.Function {
		public LobbyController_onInvite_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_onInvite_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_onInvite_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as LobbyController_handleAllPopupsComplete_539__Fun.
	/// </summary>
	public class LobbyController_onInvite_539__Fun : global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun {
		public LobbyController_onInvite_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_onLeaguePlayerSelected_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_onLeaguePlayerSelected_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_onLeaguePlayerSelected_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_onLeaguePlayerSelected_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onLeaguePlayerSelected_534__Fun : global::haxe.lang.Function {
		public LobbyController_onLeaguePlayerSelected_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_onLeaguePlayerSelected_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_onLeaguePlayerSelected_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as LobbyController_handleAllPopupsComplete_539__Fun.
	/// </summary>
	public class LobbyController_onLeaguePlayerSelected_539__Fun : global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun {
		public LobbyController_onLeaguePlayerSelected_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_onRoomUnlocked_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_onRoomUnlocked_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_onRoomUnlocked_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_onRoomUnlocked_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onRoomUnlocked_534__Fun : global::haxe.lang.Function {
		public LobbyController_onRoomUnlocked_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_onRoomUnlocked_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_onRoomUnlocked_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as LobbyController_handleAllPopupsComplete_539__Fun.
	/// </summary>
	public class LobbyController_onRoomUnlocked_539__Fun : global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun {
		public LobbyController_onRoomUnlocked_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_proceedFastPurchase_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_proceedFastPurchase_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_proceedFastPurchase_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_proceedFastPurchase_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_proceedFastPurchase_534__Fun : global::haxe.lang.Function {
		public LobbyController_proceedFastPurchase_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_proceedFastPurchase_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_proceedFastPurchase_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as LobbyController_handleAllPopupsComplete_539__Fun.
	/// </summary>
	public class LobbyController_proceedFastPurchase_539__Fun : global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun {
		public LobbyController_proceedFastPurchase_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_restorePurchases_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_restorePurchases_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_restorePurchases_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_restorePurchases_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as GameTableController_dispatchLongActionEnded_545__Fun.
	/// </summary>
	public class LobbyController_restorePurchases_545__Fun : global::lorvinor.controllers.GameTableController_dispatchLongActionEnded_545__Fun {
		public LobbyController_restorePurchases_545__Fun(global::hxasync.TaskCompletionSource<Unit> completionSource) : base(completionSource) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_showBuyInPopup_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_showBuyInPopup_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_showBuyInPopup_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_showBuyInPopup_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_showBuyInPopup_534__Fun : global::haxe.lang.Function {
		public LobbyController_showBuyInPopup_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_showBuyInPopup_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_showBuyInPopup_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as LobbyController_handleAllPopupsComplete_539__Fun.
	/// </summary>
	public class LobbyController_showBuyInPopup_539__Fun : global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun {
		public LobbyController_showBuyInPopup_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_showLeagueInfoPopup_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_showLeagueInfoPopup_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_showLeagueInfoPopup_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_showLeagueInfoPopup_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_showLeagueInfoPopup_534__Fun : global::haxe.lang.Function {
		public LobbyController_showLeagueInfoPopup_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_showLeagueInfoPopup_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_showLeagueInfoPopup_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as LobbyController_handleAllPopupsComplete_539__Fun.
	/// </summary>
	public class LobbyController_showLeagueInfoPopup_539__Fun : global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun {
		public LobbyController_showLeagueInfoPopup_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_showMyNamePopup_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_showMyNamePopup_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_showMyNamePopup_39__Fun_0 : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_showMyNamePopup_39__Fun_0(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_showMyNamePopup_534__Fun : global::haxe.lang.Function {
		public LobbyController_showMyNamePopup_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_showMyNamePopup_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_showMyNamePopup_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as LobbyController_handleAllPopupsComplete_539__Fun.
	/// </summary>
	public class LobbyController_showMyNamePopup_539__Fun : global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun {
		public LobbyController_showMyNamePopup_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_proceedFastPurchase_365__Fun.
	/// </summary>
	public class LobbyController_updateLobby_365__Fun : global::lorvinor.controllers.BuyInPopupController_proceedFastPurchase_365__Fun {
		public LobbyController_updateLobby_365__Fun(global::haxe.lang.Function completion) : base(completion) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class LobbyController_updateLobby_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public LobbyController_updateLobby_39__Fun(global::haxe.lang.Function errorHandler) : base(errorHandler) {
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_updateLobby_534__Fun : global::haxe.lang.Function {
		public LobbyController_updateLobby_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LobbyController_updateLobby_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LobbyController_updateLobby_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// The same step as LobbyController_handleAllPopupsComplete_539__Fun.
	/// </summary>
	public class LobbyController_updateLobby_539__Fun : global::lorvinor.controllers.LobbyController_handleAllPopupsComplete_539__Fun {
		public LobbyController_updateLobby_539__Fun(object err) : base(err) {
		}
	}
}
