/*
 * Callback objects that join hxasync tasks to error handlers. The _39 kind is given a finished
 * task. For a faulted or cancelled task it passes the task's error to its stored callback; a task
 * that succeeded gets nothing. The _365 kind passes any error it gets to a stored handler. The
 * _534 kind holds no handler and gives each error to a _539 object, which TimerUtil.delay runs and
 * which throws it. The _545 kind ends a TaskCompletionSource as failed. Each controller step has
 * its own named copies, most of them subclasses that only pass their constructor argument to a
 * shared base.
 */
using haxe.lang;
using lorvinor.presenters;

namespace lorvinor.controllers.facebook {
	/// <summary>
	/// Error relay: it keeps the handler given to its constructor and calls it with each error it
	/// is invoked with. It returns nothing useful.
	/// </summary>
	public class InviteFriendsController_inviteFailCb_365__Fun : global::haxe.lang.Function {
		public InviteFriendsController_inviteFailCb_365__Fun(global::haxe.lang.Function onError) : base(1, 0) {
			this.onError = onError;
		}

		/// <summary>
		/// Called with no null check, so it must be set before the relay runs.
		/// </summary>
		public global::haxe.lang.Function onError;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The argument comes either in __fn_dyn1 or, as a number, in __fn_float1 with
			// __fn_dyn1 set to Runtime.undefined. The check takes whichever one holds it and boxes
			// a number, so onError always gets an object.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// The 0.0 float slot is unused; the error travels in the object slot.
			this.onError.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// Continuation for a finished task that reports only failure. A task that completed normally
	/// ends here with nothing called, so the success path must be handled by another callback.
	/// </summary>
	public class InviteFriendsController_inviteFailCb_39__Fun : global::haxe.lang.Function {
		public InviteFriendsController_inviteFailCb_39__Fun(global::haxe.lang.Function onCompleteCb) : base(1, 0) {
			this.onCompleteCb = onCompleteCb;
		}

		/// <summary>
		/// Gets task.get_error() for a faulted or cancelled task. In the step-named subclasses this
		/// is the onError or handleFail handler passed to their constructors.
		/// </summary>
		public global::haxe.lang.Function onCompleteCb;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The argument is cast to Task<object>, so it must be that task object; any other type
			// makes the cast throw before the check below.
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			// Cancelled and faulted take the same path and the callback gets only
			// task.get_error(), so it cannot tell the two apart from this call.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onCompleteCb.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// Holds no state. Every error it gets is put into a new _539 object, which TimerUtil.delay
	/// then runs.
	/// </summary>
	public class InviteFriendsController_inviteFailCb_534__Fun : global::haxe.lang.Function {
		public InviteFriendsController_inviteFailCb_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// The error is captured in the new object's field, so it is still at hand when the
			// timer runs after this method has returned.
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers.facebook {
	/// <summary>
	/// Zero-argument thrower run by the timer. It keeps the one error it was built with.
	/// </summary>
	public class InviteFriendsController_inviteFailCb_539__Fun : global::haxe.lang.Function {
		public InviteFriendsController_inviteFailCb_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		public object err;

		public override object __hx_invoke0_o() {
			// HaxeException.wrap lets an error value that is not an exception be thrown too.
			// Nothing in this object catches it, so it leaves through whatever runs the timer.
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_365__Fun.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsFailCb_365__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_365__Fun {
		/// <summary>
		/// Only passes onError to the base. The relay behaviour is inherited unchanged.
		/// </summary>
		public InviteFriendsController_onGetInvitableFriendsFailCb_365__Fun(global::haxe.lang.Function onError) : base(onError) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_39__Fun.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsFailCb_39__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_39__Fun {
		public InviteFriendsController_onGetInvitableFriendsFailCb_39__Fun(global::haxe.lang.Function onCompleteCb) : base(onCompleteCb) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// This is a separate copy of InviteFriendsController_inviteFailCb_534__Fun, not a subclass of
	/// it. It differs only in building the matching onGetInvitableFriendsFailCb_539 thrower, which
	/// inherits the throw.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsFailCb_534__Fun : global::haxe.lang.Function {
		public InviteFriendsController_onGetInvitableFriendsFailCb_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.facebook.InviteFriendsController_onGetInvitableFriendsFailCb_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.facebook.InviteFriendsController_onGetInvitableFriendsFailCb_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_539__Fun.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsFailCb_539__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_539__Fun {
		public InviteFriendsController_onGetInvitableFriendsFailCb_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_365__Fun.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsNoPermissionCb_365__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_365__Fun {
		public InviteFriendsController_onGetInvitableFriendsNoPermissionCb_365__Fun(global::haxe.lang.Function onError) : base(onError) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_39__Fun.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsNoPermissionCb_39__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_39__Fun {
		public InviteFriendsController_onGetInvitableFriendsNoPermissionCb_39__Fun(global::haxe.lang.Function onCompleteCb) : base(onCompleteCb) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// Another separate copy of the default handler. It builds the NoPermissionCb thrower.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsNoPermissionCb_534__Fun : global::haxe.lang.Function {
		public InviteFriendsController_onGetInvitableFriendsNoPermissionCb_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.facebook.InviteFriendsController_onGetInvitableFriendsNoPermissionCb_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.facebook.InviteFriendsController_onGetInvitableFriendsNoPermissionCb_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_539__Fun.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsNoPermissionCb_539__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_539__Fun {
		public InviteFriendsController_onGetInvitableFriendsNoPermissionCb_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_365__Fun.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsSuccessCb_365__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_365__Fun {
		public InviteFriendsController_onGetInvitableFriendsSuccessCb_365__Fun(global::haxe.lang.Function onError) : base(onError) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_39__Fun.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsSuccessCb_39__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_39__Fun {
		public InviteFriendsController_onGetInvitableFriendsSuccessCb_39__Fun(global::haxe.lang.Function onCompleteCb) : base(onCompleteCb) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// Another separate copy of the default handler. It builds the SuccessCb thrower.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsSuccessCb_534__Fun : global::haxe.lang.Function {
		public InviteFriendsController_onGetInvitableFriendsSuccessCb_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.facebook.InviteFriendsController_onGetInvitableFriendsSuccessCb_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.facebook.InviteFriendsController_onGetInvitableFriendsSuccessCb_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_539__Fun.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsSuccessCb_539__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_539__Fun {
		public InviteFriendsController_onGetInvitableFriendsSuccessCb_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_365__Fun.
	/// </summary>
	public class InviteFriendsController_onStart_365__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_365__Fun {
		public InviteFriendsController_onStart_365__Fun(global::haxe.lang.Function onError) : base(onError) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_39__Fun.
	/// </summary>
	public class InviteFriendsController_onStart_39__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_39__Fun {
		public InviteFriendsController_onStart_39__Fun(global::haxe.lang.Function onCompleteCb) : base(onCompleteCb) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// Another separate copy of the default handler. It builds the onStart thrower.
	/// </summary>
	public class InviteFriendsController_onStart_534__Fun : global::haxe.lang.Function {
		public InviteFriendsController_onStart_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.facebook.InviteFriendsController_onStart_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.facebook.InviteFriendsController_onStart_539__Fun(err), 0);
			return default(object);
		}
	}
}

namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_539__Fun.
	/// </summary>
	public class InviteFriendsController_onStart_539__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_539__Fun {
		public InviteFriendsController_onStart_539__Fun(object err) : base(err) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_365__Fun.
	/// </summary>
	public class InviteFriendsController_showConnectToFBPopup_365__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_365__Fun {
		/// <summary>
		/// The handler given here is stored as the base's onError and is called with each error
		/// this relay gets.
		/// </summary>
		public InviteFriendsController_showConnectToFBPopup_365__Fun(global::haxe.lang.Function __temp_handler32843) : base(__temp_handler32843) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_39__Fun.
	/// </summary>
	public class InviteFriendsController_showConnectToFBPopup_39__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_39__Fun {
		/// <summary>
		/// onError is stored in the base's onCompleteCb field, so a failed task's error goes
		/// straight to it.
		/// </summary>
		public InviteFriendsController_showConnectToFBPopup_39__Fun(global::haxe.lang.Function onError) : base(onError) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// Bridges an error callback to a task. It keeps one TaskCompletionSource&lt;Unit&gt; in slot,
	/// so each pending task needs its own instance.
	/// </summary>
	public class InviteFriendsController_showConnectToFBPopup_545__Fun : global::haxe.lang.Function {
		public InviteFriendsController_showConnectToFBPopup_545__Fun(global::hxasync.TaskCompletionSource<Unit> slot) : base(1, 0) {
			this.slot = slot;
		}

		public global::hxasync.TaskCompletionSource<Unit> slot;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// The error object reaches the task unchanged, so whatever waits on slot's task sees
			// the same value this handler received.
			this.slot.setException(err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_365__Fun.
	/// </summary>
	public class InviteFriendsController_showErrorPopup_365__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_365__Fun {
		public InviteFriendsController_showErrorPopup_365__Fun(global::haxe.lang.Function __temp_handler32852) : base(__temp_handler32852) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same step as InviteFriendsController_inviteFailCb_39__Fun.
	/// </summary>
	public class InviteFriendsController_showErrorPopup_39__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_inviteFailCb_39__Fun {
		/// <summary>
		/// handleFail becomes the base's onCompleteCb, so a faulted or cancelled task's error is
		/// passed to it.
		/// </summary>
		public InviteFriendsController_showErrorPopup_39__Fun(global::haxe.lang.Function handleFail) : base(handleFail) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The same bridge as InviteFriendsController_showConnectToFBPopup_545__Fun, but its slot is
	/// typed for SystemPopupResult. It is a separate class because the slot's type differs.
	/// </summary>
	public class InviteFriendsController_showErrorPopup_545__Fun : global::haxe.lang.Function {
		public InviteFriendsController_showErrorPopup_545__Fun(global::hxasync.TaskCompletionSource<SystemPopupResult> slot) : base(1, 0) {
			this.slot = slot;
		}

		public global::hxasync.TaskCompletionSource<SystemPopupResult> slot;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.slot.setException(err);
			return default(object);
		}
	}
}
