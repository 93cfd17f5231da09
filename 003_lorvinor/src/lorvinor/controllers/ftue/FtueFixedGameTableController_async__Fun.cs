/*
 * Small function objects for the error path of asynchronous steps: one checks a finished hxasync
 * task and passes its error on, one forwards an error to a held handler, and one rethrows an error
 * from a zero-delay timer through a second object that keeps that error. Each one-argument object
 * unpacks its argument the same way, where a number arrives in the double slot and anything else
 * in the object slot. The showProfilePopup classes reuse the showOutro ones by inheritance, except
 * the timer handler, which is repeated so that it builds its own rethrow object.
 */
using System.Runtime.CompilerServices;
using System;
using haxe.root;
using hxasync.tools;

namespace lorvinor.controllers.ftue {
	public class FtueFixedGameTableController_showOutro_365__Fun : global::haxe.lang.Function {
		public FtueFixedGameTableController_showOutro_365__Fun(global::haxe.lang.Function handleError) : base(1, 0) {
			this.handleError = handleError;
		}

		/// <summary>
		/// Receives each error this object is invoked with; its return value is ignored.
		/// </summary>
		public global::haxe.lang.Function handleError;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// A number arrives with Runtime.undefined in the object slot, so it is boxed from
			// __fn_float1; anything else is taken from __fn_dyn1 as is. Example: invoked with
			// (2.0, undefined), err is 2.0.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// err always goes in the object slot, so 0.0 is only a filler for the number slot.
			this.handleError.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.ftue {
	public class FtueFixedGameTableController_showOutro_39__Fun : global::haxe.lang.Function {
		public FtueFixedGameTableController_showOutro_39__Fun(global::haxe.lang.Function onProfilePopupComplete) : base(1, 0) {
			this.onProfilePopupComplete = onProfilePopupComplete;
		}

		/// <summary>
		/// Receives task.get_error() from a task that did not succeed.
		/// </summary>
		public global::haxe.lang.Function onProfilePopupComplete;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onProfilePopupComplete.__hx_invoke1_o(0.0, task.get_error());
			}
			// A task that succeeded leads to no call, so nothing further runs from here.
			return default(object);
		}
	}
}


namespace lorvinor.controllers.ftue {
	public class FtueFixedGameTableController_showOutro_534__Fun : global::haxe.lang.Function {
		public FtueFixedGameTableController_showOutro_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// err is a local, so it is captured in a new 539 object that the timer can call later;
			// the delay asks for no wait.
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_539__Fun(err), 0);
			return default(object);
		}
	}


	/// <summary>
	/// Zero-argument callback that holds one error until the timer invokes it.
	/// </summary>
	public class FtueFixedGameTableController_showOutro_539__Fun : global::haxe.lang.Function {
		public FtueFixedGameTableController_showOutro_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}

		/// <summary>
		/// Set in the constructor and read only by the throw below.
		/// </summary>
		public object err;

		public override object __hx_invoke0_o() {
			// HaxeException.wrap lets any value be thrown, not only an Exception.
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
	}
}


namespace lorvinor.controllers.ftue {
	/// <summary>
	/// The same step as FtueFixedGameTableController_showOutro_365__Fun.
	/// </summary>
	public class FtueFixedGameTableController_showProfilePopup_365__Fun : global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_365__Fun {
		public FtueFixedGameTableController_showProfilePopup_365__Fun(global::haxe.lang.Function handleError) : base(handleError) {
		}
	}
}


namespace lorvinor.controllers.ftue {
	/// <summary>
	/// The same step as FtueFixedGameTableController_showOutro_39__Fun.
	/// </summary>
	public class FtueFixedGameTableController_showProfilePopup_39__Fun : global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_39__Fun {
		public FtueFixedGameTableController_showProfilePopup_39__Fun(global::haxe.lang.Function onProfilePopupComplete) : base(onProfilePopupComplete) {
		}
	}
}


namespace lorvinor.controllers.ftue {
	/// <summary>
	/// A copy of showOutro_534 rather than a subclass, so the rethrow object it builds is the
	/// showProfilePopup_539 type.
	/// </summary>
	public class FtueFixedGameTableController_showProfilePopup_534__Fun : global::haxe.lang.Function {
		public FtueFixedGameTableController_showProfilePopup_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.ftue.FtueFixedGameTableController_showProfilePopup_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showProfilePopup_539__Fun(err), 0);
			return default(object);
		}
	}


	/// <summary>
	/// The same step as FtueFixedGameTableController_showOutro_539__Fun.
	/// </summary>
	public class FtueFixedGameTableController_showProfilePopup_539__Fun : global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_539__Fun {
		public FtueFixedGameTableController_showProfilePopup_539__Fun(object err) : base(err) {
		}
	}
}


