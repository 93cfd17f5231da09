/*
 * Runs a server in-app popup in two stages. An InAppPopupController child is shown first. Once it
 * finishes, the `<action>` value in the message picks a named InAppActionController from the
 * factory, and that controller's result ends this one.
 */
namespace lorvinor.serverpopup.inapp {
	/// <summary>
	/// Shows a server in-app popup; when it is closed, the action the message names (&lt;action&gt;:
	/// "Payment page", "Invite friends", "Play now", "Open URL", ...) runs, and its result is this
	/// controller's result.
	/// </summary>
	public class InAppController : global::lorvinor.controllers.popup.DynamicPopupController {
		public InAppController(global::sm.shared.UIFactory uiFactory, global::sm.shared.ControllerFactory controllerFactory) : base(uiFactory) {
			this._controllerFactory = controllerFactory;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;
		
		public override void onStart() {
			global::lorvinor.controllers.popup.InAppPopupController popup = this._controllerFactory.createEx<global::lorvinor.controllers.popup.InAppPopupController>(typeof(global::lorvinor.controllers.popup.InAppPopupController), null).withContext(this._viewContext).build();
			popup.setupData(new global::lorvinor.presenters.popup.InAppData());
			this.addController(popup);
			// Any outcome of the popup, including a fault or cancellation, moves on to the action;
			// its result value is never read.
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.presenters.popup.InAppPopupResult>(popup.get_result()).continueWith<object>(delegate (global::hxasync.Task<global::lorvinor.presenters.popup.InAppPopupResult> t) {
				this.removeController(popup);
				this.procceedAction();
				return null;
			}, null, null);
		}
		
		public virtual void procceedAction() {
			string action = global::lorvinor.controllers.popup.DynamicPopupController.readMessageValue(this._popupData.message, "action");
			// A message with no `<action>`, or an empty one, ends as CLOSED without building any
			// action controller.
			if (string.IsNullOrEmpty(action)) {
				this.complete(new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null));
				return;
			}
			
			// The action text is the name the factory builds by, so an action with no controller
			// registered under it cannot be run here.
			global::lorvinor.serverpopup.inapp.InAppActionController actionController = this._controllerFactory.createExNamed<global::lorvinor.serverpopup.inapp.InAppActionController>(typeof(global::lorvinor.serverpopup.inapp.InAppActionController), action, null).withContext(this._viewContext).build();
			actionController.set_popupData(this._popupData);
			this.addController(actionController);
			global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.serverpopup.ServerPopupResult>(actionController.get_result()).continueWith<object>(delegate (global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult> t) {
				this.removeController(actionController);
				// A failed, cancelled or null action result becomes CLOSED. A real result such as
				// PLAY_NOW from the play-now action is passed through as it is.
				global::lorvinor.serverpopup.ServerPopupResult result = ( (t.get_isFaulted() || t.get_isCancelled()) ? null : t.get_result().value );
				this.complete(( (result == null) ? new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null) : result ));
				return null;
			}, null, null);
		}
	}
}
