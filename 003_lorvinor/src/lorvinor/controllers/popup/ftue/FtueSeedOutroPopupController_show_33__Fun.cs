using haxe.lang;

namespace lorvinor.controllers.popup.ftue {
	/// <summary>
	/// The popup was closed: the controller's task ends (with an error when showing failed).
	/// </summary>
	public class FtueSeedOutroPopupController_show_33__Fun : global::lorvinor.controllers.popup.ftue.FtueFixedOutroPopupController_show_33__Fun {
		public FtueSeedOutroPopupController_show_33__Fun(global::haxe.lang.Function handleReject, global::hxasync.TaskCompletionSource<Unit> taskSource) : base(handleReject, taskSource) {
		}
	}
}
