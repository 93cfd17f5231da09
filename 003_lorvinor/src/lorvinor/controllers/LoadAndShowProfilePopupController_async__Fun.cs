using System;
using haxe.lang;
using hxasync.tools;

namespace lorvinor.controllers {
	public class LoadAndShowProfilePopupController_loadAndShow_365__Fun : global::haxe.lang.Function {
		public LoadAndShowProfilePopupController_loadAndShow_365__Fun(global::haxe.lang.Function handler) : base(1, 0) {
			this.handler = handler;
		}

		public global::haxe.lang.Function handler;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.handler.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LoadAndShowProfilePopupController_loadAndShow_39__Fun : global::haxe.lang.Function {
		public LoadAndShowProfilePopupController_loadAndShow_39__Fun(global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.___tryCatch = ___tryCatch;
		}

		public global::haxe.lang.Function ___tryCatch;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LoadAndShowProfilePopupController_loadAndShow_39__Fun_0 : global::haxe.lang.Function {
		public LoadAndShowProfilePopupController_loadAndShow_39__Fun_0(global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.___tryCatch = ___tryCatch;
		}

		public global::haxe.lang.Function ___tryCatch;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class LoadAndShowProfilePopupController_loadAndShow_534__Fun : global::haxe.lang.Function {
		public LoadAndShowProfilePopupController_loadAndShow_534__Fun() : base(1, 0) {
		}

		public static global::lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_534__Fun __hx_current;

		/// <summary>
		/// Default error handler: the error is thrown again from a timer, outside the code that caught it.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.controllers.LoadAndShowProfilePopupController_loadAndShow_539__Fun(err), 0);
			return default(object);
		}
	}
}


