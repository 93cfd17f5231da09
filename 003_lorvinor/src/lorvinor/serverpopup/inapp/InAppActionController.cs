/*
 * A controller that yields a ServerPopupResult and calls procceedAction as soon as it starts; its
 * initialize, stop and dispose hooks do nothing. procceedAction gets the shared 534 function
 * object and wraps it in InAppActionController_procceedAction_365__Fun.
 */
namespace lorvinor.serverpopup.inapp {
	public class InAppActionController : global::sydenor.common.controllers.infra.ControllerWithResultBase1<global::lorvinor.serverpopup.ServerPopupResult> {
		
		public InAppActionController() {
		}
		
		
		public global::lorvinor.data.dto.ServerPopupDTO popupData;

        /// <summary>
        /// Assigns popupData and returns the stored value, so the setter can be used inside an
        /// expression.
        /// </summary>
        public virtual global::lorvinor.data.dto.ServerPopupDTO set_popupData(global::lorvinor.data.dto.ServerPopupDTO value)
        {
            return this.popupData = value;
        }


        public override void onInitialize() {
		}
		
		
		public override void onDispose() {
		}
		
		
		public override void onStop() {
		}
		
		
		public override void onStart() {
			this.procceedAction();
		}
		
		
		public virtual void procceedAction() {
			global::lorvinor.serverpopup.inapp.InAppActionController_procceedAction_534__Fun errorHandler;
			// The 534 function object has no per-instance fields, so one instance is created on
			// first use and kept in the static __hx_current for every later call.
			if (( global::lorvinor.serverpopup.inapp.InAppActionController_procceedAction_534__Fun.__hx_current != null )) {
				errorHandler = global::lorvinor.serverpopup.inapp.InAppActionController_procceedAction_534__Fun.__hx_current;
			}
			else {
				errorHandler = new global::lorvinor.serverpopup.inapp.InAppActionController_procceedAction_534__Fun();
				global::lorvinor.serverpopup.inapp.InAppActionController_procceedAction_534__Fun.__hx_current = errorHandler;
			}
			
			global::haxe.lang.Function f = ((global::haxe.lang.Function) (errorHandler) );
			global::haxe.lang.Function handler = new global::lorvinor.serverpopup.inapp.InAppActionController_procceedAction_365__Fun(f);
			try {
			}
			catch (global::System.Exception t) {
				global::haxe.lang.Exceptions.exception = t;
				object e = ((object) (t) );
				if (( e is global::haxe.lang.HaxeException )) {
					e = ( (( global::haxe.lang.HaxeException )e).obj );
				}
				
				object err = e;
				handler.__hx_invoke1_o(0, err);
				return;
			}
			
		}
		
		
	}
}
