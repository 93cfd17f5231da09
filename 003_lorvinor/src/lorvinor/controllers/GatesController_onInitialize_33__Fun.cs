/*
 * Success continuation for the main gates popup build. A faulted or cancelled task sends its error
 * to the shared ___tryCatch. Otherwise it stores the popup on the controller, adds it as a child
 * controller, and starts the login popup build with the same error handler. That build chains
 * _33__Fun_0 as its success step and _39__Fun on the task that success step returns.
 */
namespace lorvinor.controllers {
	public class GatesController_onInitialize_33__Fun : haxe.lang.Function {
		
		public    GatesController_onInitialize_33__Fun(lorvinor.controllers.GatesController _gthis, haxe.lang.Function ___tryCatch) : base(1, 0) {
			this._g = _gthis;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The task can arrive in either slot; undefined in the object slot means it came
			// through the float slot.
			hxasync.Task<lorvinor.controllers.GatesPopupController> hx__closure_0 = ( (__fn_dyn1 == haxe.lang.Runtime.undefined) ? ((hxasync.Task<lorvinor.controllers.GatesPopupController>) ((object) (__fn_float1)) ) : ((hxasync.Task<lorvinor.controllers.GatesPopupController>) (__fn_dyn1) ) );
			if ((( hx__closure_0.get_isFaulted() || hx__closure_0.get_isCancelled() ))) {
				this.___tryCatch.__hx_invoke1_o(default(double), hx__closure_0.get_error());
			}
			else {
				// The main popup is stored and registered before the login build starts, so
				// closeGates can use it while the login popup is still pending.
				this._g._gatesPopupController = hx__closure_0.get_result().value;
				this._g.addController(this._g._gatesPopupController);
				haxe.lang.Function onError = new global::lorvinor.controllers.GatesController_onInitialize_39__Fun(this.___tryCatch);
				haxe.lang.Function onSuccess = new global::lorvinor.controllers.GatesController_onInitialize_33__Fun_0(this._g, this.___tryCatch);
				// This local _g has the same name as the field, but only inside this block; the
				// controller is still reached through this._g.
				hxasync.Task<global::lorvinor.controllers.GatesLoginPopupController> _g = default(hxasync.Task<global::lorvinor.controllers.GatesLoginPopupController>);
				hxasync.Task<global::lorvinor.controllers.GatesLoginPopupController> hx__t = this._g._controllerFactory.createEx<global::lorvinor.controllers.GatesLoginPopupController>(typeof(global::lorvinor.controllers.GatesLoginPopupController), null).withContext(this._g.get_viewContext()).buildAsync();
				_g = hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.GatesLoginPopupController>(hx__t);
				hxasync.Task<object> hx__t1 = _g.continueWith<object>(onSuccess, default(System.Threading.Tasks.TaskContinuationOptions), null);
				hx__t1.continueWith<object>(onError, default(System.Threading.Tasks.TaskContinuationOptions), null);
			}
			
			return null;
		}
		
		
		public    lorvinor.controllers.GatesController _g;
		
		public    haxe.lang.Function ___tryCatch;
		
	}
}
