
namespace lorvinor.controllers.popup {
	/// <summary>
	/// The same step as InAppPopupController_show_365__Fun.
	/// </summary>
	public class ReconnectPopupController_show_365__Fun : global::lorvinor.controllers.popup.InAppPopupController_show_365__Fun {
		public ReconnectPopupController_show_365__Fun(global::haxe.lang.Function complete) : base(complete) {
		}
	}
}


namespace lorvinor.controllers.popup {
	/// <summary>
	/// The same step as InAppPopupController_show_39__Fun.
	/// </summary>
	public class ReconnectPopupController_show_39__Fun : global::lorvinor.controllers.popup.InAppPopupController_show_39__Fun {
		public ReconnectPopupController_show_39__Fun(global::haxe.lang.Function onError) : base(onError) {
		}
	}
}


namespace lorvinor.controllers.popup {
	/// <summary>
	/// The same step as LeagueInfoPopupController_show_545__Fun.
	/// </summary>
	public class ReconnectPopupController_show_545__Fun : global::lorvinor.controllers.popup.LeagueInfoPopupController_show_545__Fun {
		public ReconnectPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<Unit> tcs) : base(tcs) {
		}
	}
}


