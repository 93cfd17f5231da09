
/*
 * Error-path function objects for the league info popup's show. Two of them reuse the in-app
 * popup's forwarding and task-checking steps by subclassing with only a constructor. The third
 * faults a Unit task completion source with the error it is given.
 */
namespace lorvinor.controllers.popup {
	/// <summary>
	/// The same step as InAppPopupController_show_365__Fun.
	/// </summary>
	public class LeagueInfoPopupController_show_365__Fun : global::lorvinor.controllers.popup.InAppPopupController_show_365__Fun {
		public LeagueInfoPopupController_show_365__Fun(global::haxe.lang.Function complete) : base(complete) {
		}
	}
}


namespace lorvinor.controllers.popup {
	/// <summary>
	/// The same step as InAppPopupController_show_39__Fun.
	/// </summary>
	public class LeagueInfoPopupController_show_39__Fun : global::lorvinor.controllers.popup.InAppPopupController_show_39__Fun {
		public LeagueInfoPopupController_show_39__Fun(global::haxe.lang.Function onError) : base(onError) {
		}
	}
}


namespace lorvinor.controllers.popup {
	public class LeagueInfoPopupController_show_545__Fun : global::haxe.lang.Function {
		public LeagueInfoPopupController_show_545__Fun(global::hxasync.TaskCompletionSource<Unit> tcs) : base(1, 0) {
			this.tcs = tcs;
		}

		/// <summary>
		/// The source of the Unit task that ends the show. This function only faults it.
		/// </summary>
		public global::hxasync.TaskCompletionSource<Unit> tcs;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// A numeric argument comes in __fn_float1 with __fn_dyn1 undefined, so the error is
			// boxed from the float.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.tcs.setException(err);
			return default(object);
		}
	}
}


