using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	/// <summary>
	/// The profile popup has closed: its controller is removed and the field cleared, so the next
	/// selection can open a popup again. A failed or cancelled popup goes to the error handler.
	/// </summary>
	public class FtueFixedGameTableController_showProfilePopup_33__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_showProfilePopup_33__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me, global::haxe.lang.Function onProfilePopupComplete) : base(1, 0) {
			this.me = me;
			this.onProfilePopupComplete = onProfilePopupComplete;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> task = ( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) ) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.onProfilePopupComplete.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this.me.removeController(this.me._playerProfileController);
			this.me._playerProfileController = default(global::lorvinor.controllers.LoadAndShowProfilePopupController);
			return default(object);
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
		public global::haxe.lang.Function onProfilePopupComplete;
		
	}
}
