/*
 * Error-path callbacks for the server popup controller's asynchronous steps, of three kinds. The
 * 365 subclasses only forward an error to the step's handler. The 545 classes fault a
 * TaskCompletionSource, so whoever awaits its task sees the error. The 534 classes are default
 * handlers that schedule a 539 object on a zero-delay timer, and that object's invoke throws the
 * error wrapped as a HaxeException. Together they carry an error from a failed inner task either
 * into an awaiting task or out through a later throw.
 */
using haxe.lang;

namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as MyNameServerController_showPopup_365__Fun.
	/// </summary>
	public class ServerPopupController_procceedLevelUpPopup_365__Fun : global::lorvinor.serverpopup.MyNameServerController_showPopup_365__Fun {
		/// <summary>
		/// onPopupHidden receives the error object unchanged, whether it arrived boxed or as a
		/// number.
		/// </summary>
		public ServerPopupController_procceedLevelUpPopup_365__Fun(global::haxe.lang.Function onPopupHidden) : base(onPopupHidden) {
		}
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// Completes a level-up step's ServerPopupResult task as failed; it never sets a result.
	/// </summary>
	public class ServerPopupController_procceedLevelUpPopup_545__Fun : global::haxe.lang.Function {
		public ServerPopupController_procceedLevelUpPopup_545__Fun(global::hxasync.TaskCompletionSource<ServerPopupResult> task) : base(1, 0) {
			this.task = task;
		}

		/// <summary>
		/// The completion source whose task the step's awaiter holds; setException is the only call
		/// made on it here.
		/// </summary>
		public global::hxasync.TaskCompletionSource<ServerPopupResult> task;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// Same two-slot unpacking as the other callbacks: undefined in the object slot means
			// the error arrived as a number.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.task.setException(err);
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as MyNameServerController_showPopup_365__Fun.
	/// </summary>
	public class ServerPopupController_procceedPopup_365__Fun : global::lorvinor.serverpopup.MyNameServerController_showPopup_365__Fun {
		public ServerPopupController_procceedPopup_365__Fun(global::haxe.lang.Function onPopupHidden) : base(onPopupHidden) {
		}
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as ServerPopupController_procceedLevelUpPopup_545__Fun.
	/// </summary>
	public class ServerPopupController_procceedPopup_545__Fun : global::lorvinor.serverpopup.ServerPopupController_procceedLevelUpPopup_545__Fun {
		/// <summary>
		/// Same behavior, applied to procceedPopup's ServerPopupResult task.
		/// </summary>
		public ServerPopupController_procceedPopup_545__Fun(global::hxasync.TaskCompletionSource<ServerPopupResult> task) : base(task) {
		}
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as MyNameServerController_showPopup_365__Fun.
	/// </summary>
	public class ServerPopupController_showNextLevelupPopup_365__Fun : global::lorvinor.serverpopup.MyNameServerController_showPopup_365__Fun {
		public ServerPopupController_showNextLevelupPopup_365__Fun(global::haxe.lang.Function onPopupComplete) : base(onPopupComplete) {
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
			// A zero delay still defers: the throw happens on a timer tick after this call has
			// returned, not inside it.
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.serverpopup.ServerPopupController_showNextLevelupPopup_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.serverpopup {
	public class ServerPopupController_showNextLevelupPopup_539__Fun : global::haxe.lang.Function {
		/// <summary>
		/// Keeps the error until the timer fires.
		/// </summary>
		public ServerPopupController_showNextLevelupPopup_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			// wrap turns any error value into a throwable exception. The exception leaves through
			// the timer's callback, not through the task chain.
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as MyNameServerController_showPopup_365__Fun.
	/// </summary>
	public class ServerPopupController_showNextPopup_365__Fun : global::lorvinor.serverpopup.MyNameServerController_showPopup_365__Fun {
		public ServerPopupController_showNextPopup_365__Fun(global::haxe.lang.Function onPopupComplete) : base(onPopupComplete) {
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
			// Same path as the level-up default handler, using its own 539 subclass, which throws
			// the same way.
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.serverpopup.ServerPopupController_showNextPopup_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as ServerPopupController_showNextLevelupPopup_539__Fun.
	/// </summary>
	public class ServerPopupController_showNextPopup_539__Fun : global::lorvinor.serverpopup.ServerPopupController_showNextLevelupPopup_539__Fun {
		/// <summary>
		/// Only forwards err; the throw comes from the base class's invoke.
		/// </summary>
		public ServerPopupController_showNextPopup_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as MyNameServerController_showPopup_365__Fun.
	/// </summary>
	public class ServerPopupController_updatePopupConsumption_365__Fun : global::lorvinor.serverpopup.MyNameServerController_showPopup_365__Fun {
		/// <summary>
		/// onComplete gets the consumption step's error exactly as received.
		/// </summary>
		public ServerPopupController_updatePopupConsumption_365__Fun(global::haxe.lang.Function onComplete) : base(onComplete) {
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_updatePopupConsumption_545__Fun : global::haxe.lang.Function {
		/// <summary>
		/// The consumption step's task carries Unit, so success has no value, and only failure is
		/// set here.
		/// </summary>
		public ServerPopupController_updatePopupConsumption_545__Fun(global::hxasync.TaskCompletionSource<Unit> task) : base(1, 0) {
			this.task = task;
		}

		public global::hxasync.TaskCompletionSource<Unit> task;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// The awaiting side of task sees it as faulted with err.
			this.task.setException(err);
			return default(object);
		}
	}
}
