using haxe.lang;

namespace lorvinor.controllers {
	public class LobbyController_handleAllPopupsComplete_365__Fun : global::haxe.lang.Function {
		public LobbyController_handleAllPopupsComplete_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_handleAllPopupsComplete_39__Fun : global::haxe.lang.Function {
		public LobbyController_handleAllPopupsComplete_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_handleClaimBonusData_365__Fun : global::haxe.lang.Function {
		public LobbyController_handleClaimBonusData_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_handleClaimBonusData_39__Fun : global::haxe.lang.Function {
		public LobbyController_handleClaimBonusData_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_handleClaimBonusData_539__Fun : global::haxe.lang.Function {
		public LobbyController_handleClaimBonusData_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onGetChips_365__Fun : global::haxe.lang.Function {
		public LobbyController_onGetChips_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onGetChips_39__Fun : global::haxe.lang.Function {
		public LobbyController_onGetChips_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_onGetChips_539__Fun : global::haxe.lang.Function {
		public LobbyController_onGetChips_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onInvite_365__Fun : global::haxe.lang.Function {
		public LobbyController_onInvite_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onInvite_39__Fun : global::haxe.lang.Function {
		public LobbyController_onInvite_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_onInvite_539__Fun : global::haxe.lang.Function {
		public LobbyController_onInvite_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onLeaguePlayerSelected_365__Fun : global::haxe.lang.Function {
		public LobbyController_onLeaguePlayerSelected_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onLeaguePlayerSelected_39__Fun : global::haxe.lang.Function {
		public LobbyController_onLeaguePlayerSelected_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_onLeaguePlayerSelected_539__Fun : global::haxe.lang.Function {
		public LobbyController_onLeaguePlayerSelected_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onRoomUnlocked_365__Fun : global::haxe.lang.Function {
		public LobbyController_onRoomUnlocked_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_onRoomUnlocked_39__Fun : global::haxe.lang.Function {
		public LobbyController_onRoomUnlocked_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_onRoomUnlocked_539__Fun : global::haxe.lang.Function {
		public LobbyController_onRoomUnlocked_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_proceedFastPurchase_365__Fun : global::haxe.lang.Function {
		public LobbyController_proceedFastPurchase_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_proceedFastPurchase_39__Fun : global::haxe.lang.Function {
		public LobbyController_proceedFastPurchase_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_proceedFastPurchase_539__Fun : global::haxe.lang.Function {
		public LobbyController_proceedFastPurchase_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_restorePurchases_365__Fun : global::haxe.lang.Function {
		public LobbyController_restorePurchases_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_restorePurchases_39__Fun : global::haxe.lang.Function {
		public LobbyController_restorePurchases_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_restorePurchases_545__Fun : global::haxe.lang.Function {
		public LobbyController_restorePurchases_545__Fun(global::hxasync.TaskCompletionSource<Unit> completionSource) : base(1, 0) {
			this.completionSource = completionSource;
		}

		public global::hxasync.TaskCompletionSource<Unit> completionSource;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completionSource.setException(err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_showBuyInPopup_365__Fun : global::haxe.lang.Function {
		public LobbyController_showBuyInPopup_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_showBuyInPopup_39__Fun : global::haxe.lang.Function {
		public LobbyController_showBuyInPopup_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_showBuyInPopup_539__Fun : global::haxe.lang.Function {
		public LobbyController_showBuyInPopup_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_showLeagueInfoPopup_365__Fun : global::haxe.lang.Function {
		public LobbyController_showLeagueInfoPopup_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_showLeagueInfoPopup_39__Fun : global::haxe.lang.Function {
		public LobbyController_showLeagueInfoPopup_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_showLeagueInfoPopup_539__Fun : global::haxe.lang.Function {
		public LobbyController_showLeagueInfoPopup_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_showMyNamePopup_365__Fun : global::haxe.lang.Function {
		public LobbyController_showMyNamePopup_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_showMyNamePopup_39__Fun_0 : global::haxe.lang.Function {
		public LobbyController_showMyNamePopup_39__Fun_0(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_showMyNamePopup_539__Fun : global::haxe.lang.Function {
		public LobbyController_showMyNamePopup_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_updateLobby_365__Fun : global::haxe.lang.Function {
		public LobbyController_updateLobby_365__Fun(global::haxe.lang.Function completion) : base(1, 0) {
			this.completion = completion;
		}

		public global::haxe.lang.Function completion;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.completion.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LobbyController_updateLobby_39__Fun : global::haxe.lang.Function {
		public LobbyController_updateLobby_39__Fun(global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.errorHandler = errorHandler;
		}

		public global::haxe.lang.Function errorHandler;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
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
	public class LobbyController_updateLobby_539__Fun : global::haxe.lang.Function {
		public LobbyController_updateLobby_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}
