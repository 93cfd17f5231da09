namespace lorvinor.controllers.facebook.invitablefriendslogic {
	/// <summary>
	/// Asks Facebook for the friends who can be invited, with pictures of the given size; the
	/// list comes back through the Facebook service's events.
	/// </summary>
	public class CsGetInvitableFriendsLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.facebook.invitablefriendslogic.IGetInvitableFriendsLogic {
		public CsGetInvitableFriendsLogic(global::VelvaDex.Haxe.Facebook.IFacebook facebook) {
			this._facebook = facebook;
		}
		
		
		public global::VelvaDex.Haxe.Facebook.IFacebook _facebook;
		
		public virtual void getIvitableFriends(double pictureSize) {
			this._facebook.GetInvitableFriends(global::Std.@string(pictureSize));
		}
		
		
	}
}
