/*
 * Success continuation for the login gates popup build, and the last step of
 * GatesController.onInitialize's chain. A faulted or cancelled task sends its error to
 * ___tryCatch. Otherwise the popup is stored in _gatesLoginPopupController and added as a child
 * controller.
 */
namespace lorvinor.controllers {
	public class GatesController_onInitialize_33__Fun_0 : haxe.lang.Function {
		
		public    GatesController_onInitialize_33__Fun_0(lorvinor.controllers.GatesController _gthis, haxe.lang.Function ___tryCatch) : base(1, 0) {
			this._g = _gthis;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			hxasync.Task<lorvinor.controllers.GatesLoginPopupController> hx__closure_0 = ( (__fn_dyn1 == haxe.lang.Runtime.undefined) ? ((hxasync.Task<lorvinor.controllers.GatesLoginPopupController>) ((object) (__fn_float1)) ) : ((hxasync.Task<lorvinor.controllers.GatesLoginPopupController>) (__fn_dyn1) ) );
			if ((( hx__closure_0.get_isFaulted() || hx__closure_0.get_isCancelled() ))) {
				this.___tryCatch.__hx_invoke1_o(default(double), hx__closure_0.get_error());
			}
			else {
				// Until this line runs, closeLoginGates and openGates would find
				// _gatesLoginPopupController null.
				this._g._gatesLoginPopupController = hx__closure_0.get_result().value;
				this._g.addController(this._g._gatesLoginPopupController);
			}
			
			return null;
		}
		
		
		public    lorvinor.controllers.GatesController _g;
		
		public    haxe.lang.Function ___tryCatch;
		
	}
}
