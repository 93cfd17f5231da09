/*
 * Starts a request for invitable friends through the logic object and waits for the answer on the
 * Facebook object's events. onStart subscribes to success, failure and cancel before starting the
 * request, and onStop removes all three. Success completes with the raw JSON text, and failure and
 * cancel both complete with null.
 */
using haxe.lang;
using sydenor.common.controllers.infra;

namespace lorvinor.controllers
{
	/// <summary>
	/// Asks Facebook for the friends that can be invited; completes with Facebook's raw JSON
	/// answer, or null when the request failed or was cancelled.
	/// </summary>
	public class GetInvitableFriendsController : ControllerWithResultBase1<string>
	{
		public lorvinor.controllers.facebook.invitablefriendslogic.IGetInvitableFriendsLogic _getInvitableFriendsLogic;
		public VelvaDex.Haxe.Facebook.IFacebook _facebook;
		/// <summary>
		/// This is the picture size passed to the request, 70 by default. It must be set before
		/// onStart to change the request.
		/// </summary>
		public double pictureSize;
		
		public GetInvitableFriendsController(lorvinor.controllers.facebook.invitablefriendslogic.IGetInvitableFriendsLogic getInvitableFriendsLogic, VelvaDex.Haxe.Facebook.IFacebook facebook)
		{
			this.pictureSize = ((double) (70) );
			this._getInvitableFriendsLogic = getInvitableFriendsLogic;
			this._facebook = facebook;
		}
		
		public override void onInitialize()
		{
		}
		
		public override void onDispose()
		{
		}
		
		public override void onStart()
		{
			this._facebook.GetInvitableFriendsSuccess += this.onSuccess;
			this._facebook.GetInvitableFriendsFailed += this.onFailed;
			this._facebook.GetInvitableFriendsCancelled += this.onCancelled;
			// The request goes through one object while the answer comes from another, so the
			// handlers are attached first.
			this._getInvitableFriendsLogic.getIvitableFriends(this.pictureSize);
		}
		
		public override void onStop()
		{
			this._facebook.GetInvitableFriendsSuccess -= this.onSuccess;
			this._facebook.GetInvitableFriendsFailed -= this.onFailed;
			this._facebook.GetInvitableFriendsCancelled -= this.onCancelled;
		}
		
		public virtual void onSuccess(string friendsJson)
		{
			this.complete(friendsJson);
		}
		
		public virtual void onFailed(string error)
		{
			// The error text is dropped, so a failure looks the same as a cancel to the caller.
			this.complete(default(string));
		}
		
		public virtual void onCancelled()
		{
			this.complete(default(string));
		}
	}
}
