using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	/// <summary>
	/// The outro popup has closed: its controller is removed, the table's sounds are released and
	/// the table completes, which ends the fixed game. A failed or cancelled popup goes to the
	/// error handler.
	/// </summary>
	public class FtueFixedGameTableController_showOutro_33__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_showOutro_33__Fun(global::lorvinor.controllers.popup.ftue.FtueFixedOutroPopupController loadAndShowController, global::lorvinor.controllers.ftue.FtueFixedGameTableController me, global::haxe.lang.Function onProfilePopupComplete) : base(1, 0) {
			this.loadAndShowController = loadAndShowController;
			this.me = me;
			this.onProfilePopupComplete = onProfilePopupComplete;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> task = ( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) ) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.onProfilePopupComplete.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this.me.removeController(this.loadAndShowController);
			this.me.disposeSounds();
			this.me.complete(null);
			return default(object);
		}
		
		
		public global::lorvinor.controllers.popup.ftue.FtueFixedOutroPopupController loadAndShowController;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
		public global::haxe.lang.Function onProfilePopupComplete;
		
	}
}
