/*
 * Shows the first-time name popup as a child controller once this controller starts. showPopup
 * builds a MyNamePopupController in this controller's view context, attaches it and chains two
 * continuations on its string result task: one that gets the popup, this controller and a
 * callback, and a catch handler that runs after it. Every error goes to a callback that wraps one
 * error-handler object; that object is cached in the static __hx_current and reused by all
 * instances. Exceptions thrown while building are unwrapped and sent to the same callback.
 * MyNameServerController_showPopup_539__Fun, when invoked, rethrows a stored error as a Haxe
 * exception.
 */
using lorvinor.controllers;
using lorvinor.controllers.popup;
using lorvinor.controllers.popup.ftue;
using lorvinor.data.providers;
using lorvinor.servercommunication;
using sm.shared;
namespace lorvinor.serverpopup{
	public class MyNameServerController : global::lorvinor.controllers.popup.DynamicPopupController {
		public     sm.shared.ControllerFactory _controllerFactory;
		public     UserDataProvider _userDataProvider;
		public     PlayerServerCommunicator _playerServerCommunicator;
		/// <summary>
		/// The user data provider and server communicator are only stored; the continuation reaches
		/// them through the controller it is given.
		/// </summary>
		public   MyNameServerController(global::sm.shared.UIFactory uiFactory, sm.shared.ControllerFactory controllerFactory, lorvinor.data.providers.UserDataProvider userDataProvider, lorvinor.servercommunication.PlayerServerCommunicator playerServerCommunicator) : base(uiFactory) {
			this._controllerFactory = controllerFactory;
			this._userDataProvider = userDataProvider;
			this._playerServerCommunicator = playerServerCommunicator;
		}
		
		
		public override   void onInitialize() {
		}
		
		
		public override   void onStart() {
			this.showPopup();
		}
		
		
		public virtual   void showPopup() {
			// Captured so the continuation can reach this controller's fields.
			global::lorvinor.serverpopup.MyNameServerController _gthis = this;
			MyNameServerController_showPopup_534__Fun errorHandlerInstance;
			// The error handler is created once and cached in a static field, so later calls and
			// other instances share the same object.
			if (( MyNameServerController_showPopup_534__Fun.__hx_current != null )) {
				errorHandlerInstance = MyNameServerController_showPopup_534__Fun.__hx_current;
			}
			else {
				errorHandlerInstance = new MyNameServerController_showPopup_534__Fun();
				MyNameServerController_showPopup_534__Fun.__hx_current = errorHandlerInstance;
			}
			global::haxe.lang.Function errorHandler = errorHandlerInstance;
			global::haxe.lang.Function callback = new MyNameServerController_showPopup_365__Fun(((global::haxe.lang.Function) (errorHandler) ));
			try {
				global::lorvinor.controllers.popup.ftue.MyNamePopupController popup = ((global::lorvinor.controllers.popup.ftue.MyNamePopupController) (this._controllerFactory.createEx<global::lorvinor.controllers.popup.ftue.MyNamePopupController>(typeof(global::lorvinor.controllers.popup.ftue.MyNamePopupController), null).withContext(this._viewContext).build()) );
				this.addController(popup);
				// The catch handler is chained on the task the continuation returns, so it runs
				// after the continuation finishes, including when it faults.
				global::haxe.lang.Function catchHandler = new MyNameServerController_showPopup_39__Fun_0(((global::haxe.lang.Function) (callback) ));
				global::haxe.lang.Function continueHandler = new MyNameServerController_showPopup_33__Fun(((global::lorvinor.controllers.popup.ftue.MyNamePopupController) (popup) ), ((global::lorvinor.serverpopup.MyNameServerController) (_gthis) ), ((global::haxe.lang.Function) (callback) ));
				global::hxasync.Task<object> t = ( (global::hxasync.Task<object>) (( ( (global::hxasync.Task<string>) (global::hxasync.tools.AsyncCallStack.csWrap<string>(( ( (global::hxasync.Task<string>) (popup.get_result()) ) ))) ).continueWith<object>(((global::haxe.lang.Function) (continueHandler) ), null, default(global::sydenor.common.controllers.infra.ControllerBase))) ));
				t.continueWith<object>(((global::haxe.lang.Function) (catchHandler) ), null, default(global::sydenor.common.controllers.infra.ControllerBase));
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				// A Haxe exception is unwrapped to its payload before going to the same callback
				// the async path uses.
				object error = ( (exception is global::haxe.lang.HaxeException) ? ( ((global::haxe.lang.HaxeException) (exception) ).obj ) : ( ((object) (exception) ) ) );
				callback.__hx_invoke1_o(((double) (0) ), error);
			}
			
		}
		
		
		public override   void onStop() {
		}
		
		
		public override   void onDispose() {
		}
		
		
	}
	
	
	public class MyNameServerController_showPopup_539__Fun : haxe.lang.Function {
		/// <summary>
		/// A zero-argument function that holds the error it will throw.
		/// </summary>
		public    MyNameServerController_showPopup_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public   object err;

		public override   object __hx_invoke0_o() {
			// Wrapping keeps non-exception values throwable as a C# exception.
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		
		
	}
	
	
}
