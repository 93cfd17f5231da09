/*
 * Lets a server in-app popup's action run the invite-friends flow. An InviteFriendsController
 * child is started, and after it ends, whatever its outcome, the child is removed and this action
 * completes as CLOSED.
 */
namespace lorvinor.serverpopup.inapp {
	/// <summary>
	/// The in-app action "Invite friends": runs the invite-friends flow and closes when it ends.
	/// </summary>
	public class InviteFriendsInAppController : global::lorvinor.serverpopup.inapp.InAppActionController {
		public InviteFriendsInAppController(global::sm.shared.ControllerFactory controllerFactory) : base() {
			this._controllerFactory = controllerFactory;
		}
		
		public global::sm.shared.ControllerFactory _controllerFactory;

		public override void procceedAction() {
			global::lorvinor.controllers.facebook.InviteFriendsController invite = this._controllerFactory.createEx<global::lorvinor.controllers.facebook.InviteFriendsController>(typeof(global::lorvinor.controllers.facebook.InviteFriendsController), null).withContext(this._viewContext).build();
			this.addController(invite);
			// The invite's result and any fault are ignored; the action always ends as CLOSED.
			global::hxasync.tools.AsyncCallStack.csWrap<object>(invite.get_result()).continueWith<object>(delegate (global::hxasync.Task<object> t) {
				this.removeController(invite);
				this.complete(new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null));
				return null;
			}, null, null);
		}
	}
}
