/*
 * Declares three function types that add nothing of their own. Each constructor passes its one
 * argument to the matching FtueFixedOutroPopupController step, so all behaviour sits in those base
 * types.
 */
using haxe.lang;

namespace lorvinor.controllers.popup.ftue {
	/// <summary>
	/// The same step as FtueFixedOutroPopupController_show_365__Fun.
	/// </summary>
	public class FtueIntroPopupController_show_365__Fun : global::lorvinor.controllers.popup.ftue.FtueFixedOutroPopupController_show_365__Fun {
		/// <summary>
		/// onError is forwarded unchanged, so any change to the base step changes this one too.
		/// </summary>
		public FtueIntroPopupController_show_365__Fun(global::haxe.lang.Function onError) : base(onError) {
		}
	}
}


namespace lorvinor.controllers.popup.ftue {
	/// <summary>
	/// The same step as FtueFixedOutroPopupController_show_39__Fun.
	/// </summary>
	public class FtueIntroPopupController_show_39__Fun : global::lorvinor.controllers.popup.ftue.FtueFixedOutroPopupController_show_39__Fun {
		/// <summary>
		/// handleReject only goes to the base constructor.
		/// </summary>
		public FtueIntroPopupController_show_39__Fun(global::haxe.lang.Function handleReject) : base(handleReject) {
		}
	}
}


namespace lorvinor.controllers.popup.ftue {
	/// <summary>
	/// The same step as FtueFixedOutroPopupController_show_545__Fun.
	/// </summary>
	public class FtueIntroPopupController_show_545__Fun : global::lorvinor.controllers.popup.ftue.FtueFixedOutroPopupController_show_545__Fun {
		/// <summary>
		/// taskSource only goes to the base constructor, which alone decides how it is used.
		/// </summary>
		public FtueIntroPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<Unit> taskSource) : base(taskSource) {
		}
	}
}
