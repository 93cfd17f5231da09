/*
 * Runs the claim-reward popup inside a server popup. onStart builds the child from the controller
 * factory with this controller's view context, hands it the server's popup data, adds it, and
 * waits on its result. When the result arrives it removes the child and completes.
 */
namespace lorvinor.serverpopup {
	/// <summary>
	/// Server-triggered wrapper that shows the claim-reward popup as a child controller and closes
	/// when the player has claimed it.
	/// </summary>
	public class ClaimRewardServerController : global::lorvinor.controllers.popup.DynamicPopupController {
		public ClaimRewardServerController(global::sm.shared.UIFactory uiFactory, global::sm.shared.ControllerFactory controllerFactory) : base(uiFactory) {
			this._controllerFactory = controllerFactory;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		public override void onStart() {
			global::lorvinor.controllers.popup.ClaimRewardPopupController popup = this._controllerFactory.createEx<global::lorvinor.controllers.popup.ClaimRewardPopupController>(typeof(global::lorvinor.controllers.popup.ClaimRewardPopupController), null).withContext(this._viewContext).build();
			popup.setupData(this._popupData);
			this.addController(popup);
			// The continuation ignores the task's state, so a faulted or cancelled result also
			// removes the child and ends the server popup as CLOSED.
			global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(popup.get_result()).continueWith<object>(delegate (global::hxasync.Task<global::Unit> t) {
				this.removeController(popup);
				this.complete(new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null));
				return null;
			}, null, null);
		}
	}
}
