using haxe.lang;
using hxasync.cancellation;
using hxasync.tools;
using hxasync;
using lorvinor.controllers;
using lorvinor.data.dto;
using lorvinor.log;
using lorvinor.storage;
using lorvinor.utils;
using momo.signals._Signal0;
using momo.signals;
using sm.shared;
using sydenor.common.controllers.infra;

namespace lorvinor.serverpopup {
	public class ServerPopupController_procceedLevelUpPopup_39__Fun : global::haxe.lang.Function {
		public ServerPopupController_procceedLevelUpPopup_39__Fun(global::haxe.lang.Function onPopupHiddenSync) : base(1, 0) {
			this.onPopupHiddenSync = onPopupHiddenSync;
		}

		public global::haxe.lang.Function onPopupHiddenSync;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onPopupHiddenSync.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_procceedPopup_39__Fun : global::haxe.lang.Function {
		public ServerPopupController_procceedPopup_39__Fun(global::haxe.lang.Function onPopupHiddenSync) : base(1, 0) {
			this.onPopupHiddenSync = onPopupHiddenSync;
		}

		public global::haxe.lang.Function onPopupHiddenSync;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onPopupHiddenSync.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_showNextLevelupPopup_39__Fun : global::haxe.lang.Function {
		public ServerPopupController_showNextLevelupPopup_39__Fun(global::haxe.lang.Function onPopupCompleteSync) : base(1, 0) {
			this.onPopupCompleteSync = onPopupCompleteSync;
		}

		public global::haxe.lang.Function onPopupCompleteSync;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onPopupCompleteSync.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_showNextPopup_39__Fun : global::haxe.lang.Function {
		public ServerPopupController_showNextPopup_39__Fun(global::haxe.lang.Function onPopupCompleteSync) : base(1, 0) {
			this.onPopupCompleteSync = onPopupCompleteSync;
		}

		public global::haxe.lang.Function onPopupCompleteSync;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onPopupCompleteSync.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


namespace lorvinor.serverpopup {
	public class ServerPopupController_updatePopupConsumption_39__Fun : global::haxe.lang.Function {
		public ServerPopupController_updatePopupConsumption_39__Fun(global::haxe.lang.Function onCompleteSync) : base(1, 0) {
			this.onCompleteSync = onCompleteSync;
		}

		public global::haxe.lang.Function onCompleteSync;

		/// <summary>
		/// Only a faulted or cancelled task goes on to the error handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onCompleteSync.__hx_invoke1_o(0.0, task.get_error());
			}
			return default(object);
		}
	}
}


