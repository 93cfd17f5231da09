/*
 * Builds an error popup under this controller, waits for its result and passes that result on as
 * its own, removing the popup from the controller tree before the result is passed on.
 */
namespace lorvinor.controllers {
	/// <summary>
	/// Tells the player the connection failed and completes with the button chosen (button 1 retries).
	/// </summary>
	public class NetworkErrorController : global::sm.shared.UIControllerWithResultBase1<lorvinor.presenters.SystemPopupResult> {
		public NetworkErrorController(global::sm.shared.UIFactory uiFactory, global::sm.shared.ControllerFactory controllerFactory) : base(uiFactory, null) {
			this._controllerFactory = controllerFactory;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		public override void onInitialize() {
		}
		
		
		public override void onStop() {
		}
		
		
		public override void onDispose() {
		}
		
		
		public override void onStart() {
			// The popup shares this controller's view context.
			global::lorvinor.controllers.popup.ErrorPopupController popup = this._controllerFactory.createEx<global::lorvinor.controllers.popup.ErrorPopupController>(typeof(global::lorvinor.controllers.popup.ErrorPopupController), null).withContext(this._viewContext).build();
			popup.setErrorData(new lorvinor.presenters.SystemPopupData("Network Error", "Please check your internet connection and try again.", "RETRY", default(string)));
			this.addController(popup);
			global::hxasync.tools.AsyncCallStack.csWrap<lorvinor.presenters.SystemPopupResult>(popup.get_result()).continueWith<object>(delegate (global::hxasync.Task<lorvinor.presenters.SystemPopupResult> t) {
				this.removeController(popup);
				// A faulted or cancelled popup task fails this controller's result with the same
				// error instead of completing it, so a caller's continuation sees a failed task
				// rather than a button choice.
				if (( t.get_isFaulted() || t.get_isCancelled() )) {
					this._resultSource.trySetError(t.get_error());
				}
				else {
					this.complete(t.get_result().@value);
				}
				
				return null;
			}, null, null);
		}
	}
}
