/*
 * Five callbacks that check a finished popup task. Each is a thin subclass of the name popup's
 * task check and adds only a constructor. Each passes its handler, the synchronous form of a
 * hidden, complete or consumption handler, to the base as its callback. A successful task
 * therefore does nothing, and a fault or cancellation calls the handler with the task's error.
 */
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
	/// <summary>
	/// The same step as MyNameServerController_showPopup_39__Fun_0.
	/// </summary>
	public class ServerPopupController_procceedLevelUpPopup_39__Fun : global::lorvinor.serverpopup.MyNameServerController_showPopup_39__Fun_0 {
		/// <summary>
		/// onPopupHiddenSync is called only when the task failed or was cancelled.
		/// </summary>
		public ServerPopupController_procceedLevelUpPopup_39__Fun(global::haxe.lang.Function onPopupHiddenSync) : base(onPopupHiddenSync) {
		}
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as MyNameServerController_showPopup_39__Fun_0.
	/// </summary>
	public class ServerPopupController_procceedPopup_39__Fun : global::lorvinor.serverpopup.MyNameServerController_showPopup_39__Fun_0 {
		public ServerPopupController_procceedPopup_39__Fun(global::haxe.lang.Function onPopupHiddenSync) : base(onPopupHiddenSync) {
		}
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as MyNameServerController_showPopup_39__Fun_0.
	/// </summary>
	public class ServerPopupController_showNextLevelupPopup_39__Fun : global::lorvinor.serverpopup.MyNameServerController_showPopup_39__Fun_0 {
		/// <summary>
		/// The same rule holds for onPopupCompleteSync: it receives task.get_error() only on a
		/// fault or cancellation.
		/// </summary>
		public ServerPopupController_showNextLevelupPopup_39__Fun(global::haxe.lang.Function onPopupCompleteSync) : base(onPopupCompleteSync) {
		}
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as MyNameServerController_showPopup_39__Fun_0.
	/// </summary>
	public class ServerPopupController_showNextPopup_39__Fun : global::lorvinor.serverpopup.MyNameServerController_showPopup_39__Fun_0 {
		public ServerPopupController_showNextPopup_39__Fun(global::haxe.lang.Function onPopupCompleteSync) : base(onPopupCompleteSync) {
		}
	}
}


namespace lorvinor.serverpopup {
	/// <summary>
	/// The same step as MyNameServerController_showPopup_39__Fun_0.
	/// </summary>
	public class ServerPopupController_updatePopupConsumption_39__Fun : global::lorvinor.serverpopup.MyNameServerController_showPopup_39__Fun_0 {
		/// <summary>
		/// onCompleteSync likewise never runs for a task that finished normally.
		/// </summary>
		public ServerPopupController_updatePopupConsumption_39__Fun(global::haxe.lang.Function onCompleteSync) : base(onCompleteSync) {
		}
	}
}


