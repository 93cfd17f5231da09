namespace lorvinor.controllers.facebook.invitefriendslogic {
	/// <summary>
	/// Invites friends through Facebook's invite dialog; the outcome comes back through the
	/// Facebook service's invite events.
	/// </summary>
	public class CsInviteLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.facebook.invitefriendslogic.IInviteFriendsLogic {
		public CsInviteLogic(global::VelvaDex.Haxe.Facebook.IFacebook facebook) {
			this._facebook = facebook;
		}
		
		
		public global::VelvaDex.Haxe.Facebook.IFacebook _facebook;
		
		public virtual void inviteFriends(string title, string message, global::Array<object> friends) {
			string[] ids = new string[( ( friends == null ) ? 0 : friends.length )];
			for (int i = 0; i < ids.Length; i++) {
				ids[i] = global::haxe.lang.Runtime.toString(friends[i]);
			}
			
			this._facebook.ShowInviteFriendsDialog(title, message, ids);
		}
		
		
	}
}
