using haxe.lang;

namespace lorvinor.serverpopup {
	public class ServerPopupController_procceedLevelUpPopup_365__Fun : global::haxe.lang.Function {
		public ServerPopupController_procceedLevelUpPopup_365__Fun(global::haxe.lang.Function onPopupHidden) : base(1, 0) {
			this.onPopupHidden = onPopupHidden;
		}

		public global::haxe.lang.Function onPopupHidden;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.onPopupHidden.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_procceedLevelUpPopup_545__Fun : global::haxe.lang.Function {
		public ServerPopupController_procceedLevelUpPopup_545__Fun(global::hxasync.TaskCompletionSource<ServerPopupResult> task) : base(1, 0) {
			this.task = task;
		}

		public global::hxasync.TaskCompletionSource<ServerPopupResult> task;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.task.setException(err);
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_procceedPopup_365__Fun : global::haxe.lang.Function {
		public ServerPopupController_procceedPopup_365__Fun(global::haxe.lang.Function onPopupHidden) : base(1, 0) {
			this.onPopupHidden = onPopupHidden;
		}

		public global::haxe.lang.Function onPopupHidden;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.onPopupHidden.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_procceedPopup_545__Fun : global::haxe.lang.Function {
		public ServerPopupController_procceedPopup_545__Fun(global::hxasync.TaskCompletionSource<ServerPopupResult> task) : base(1, 0) {
			this.task = task;
		}

		public global::hxasync.TaskCompletionSource<ServerPopupResult> task;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.task.setException(err);
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_showNextLevelupPopup_365__Fun : global::haxe.lang.Function {
		public ServerPopupController_showNextLevelupPopup_365__Fun(global::haxe.lang.Function onPopupComplete) : base(1, 0) {
			this.onPopupComplete = onPopupComplete;
		}

		public global::haxe.lang.Function onPopupComplete;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.onPopupComplete.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_showNextLevelupPopup_534__Fun : global::haxe.lang.Function {
		public ServerPopupController_showNextLevelupPopup_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.serverpopup.ServerPopupController_showNextLevelupPopup_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.serverpopup.ServerPopupController_showNextLevelupPopup_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.serverpopup {
	public class ServerPopupController_showNextLevelupPopup_539__Fun : global::haxe.lang.Function {
		public ServerPopupController_showNextLevelupPopup_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_showNextPopup_365__Fun : global::haxe.lang.Function {
		public ServerPopupController_showNextPopup_365__Fun(global::haxe.lang.Function onPopupComplete) : base(1, 0) {
			this.onPopupComplete = onPopupComplete;
		}

		public global::haxe.lang.Function onPopupComplete;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.onPopupComplete.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_showNextPopup_534__Fun : global::haxe.lang.Function {
		public ServerPopupController_showNextPopup_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.serverpopup.ServerPopupController_showNextPopup_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.serverpopup.ServerPopupController_showNextPopup_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.serverpopup {
	public class ServerPopupController_showNextPopup_539__Fun : global::haxe.lang.Function {
		public ServerPopupController_showNextPopup_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_updatePopupConsumption_365__Fun : global::haxe.lang.Function {
		public ServerPopupController_updatePopupConsumption_365__Fun(global::haxe.lang.Function onComplete) : base(1, 0) {
			this.onComplete = onComplete;
		}

		public global::haxe.lang.Function onComplete;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.onComplete.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_updatePopupConsumption_545__Fun : global::haxe.lang.Function {
		public ServerPopupController_updatePopupConsumption_545__Fun(global::hxasync.TaskCompletionSource<Unit> task) : base(1, 0) {
			this.task = task;
		}

		public global::hxasync.TaskCompletionSource<Unit> task;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.task.setException(err);
			return default(object);
		}
	}
}
