using System;

namespace lorvinor.controllers {
	public class GatesPopupController_show_365__Fun : global::haxe.lang.Function {
		public GatesPopupController_show_365__Fun(global::haxe.lang.Function presenter) : base(1, 0) {
			this.presenter = presenter;
		}

		public global::haxe.lang.Function presenter;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.presenter.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	public class GatesPopupController_show_39__Fun : global::haxe.lang.Function {
		public GatesPopupController_show_39__Fun(global::haxe.lang.Function ___tryCatch) : base(1, 0) {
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
	public class GatesPopupController_show_545__Fun : global::haxe.lang.Function {
		public GatesPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<Unit> _g) : base(1, 0) {
			this._g = _g;
		}

		public global::hxasync.TaskCompletionSource<Unit> _g;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this._g.setException(err);
			return default(object);
		}
	}
}


