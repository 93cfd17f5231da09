/*
 * Passes friend ids to the Facebook service's invite dialog and turns the service's three invite
 * events into this class's own signals. A success becomes a FacebookInvitedFriendsDTO whose to
 * holds the ids, a failure becomes a FacebookError with code 0 and the message, and a cancel
 * becomes a plain emit. The signals are created before the handlers are attached, so an event
 * arriving afterwards never finds them null.
 */
namespace lorvinor.controllers.facebook.invitefriendslogic {
	/// <summary>
	/// Invites friends through Facebook's invite dialog; the outcome comes back through the
	/// Facebook service's invite events.
	/// </summary>
	public class CsInviteLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.facebook.invitefriendslogic.IInviteFriendsLogic {
		public CsInviteLogic(global::VelvaDex.Haxe.Facebook.IFacebook facebook) {
			this._facebook = facebook;
			this.onInviteFriendsSuccess = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onInviteFriendsFail = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onInviteFriendsCancel = momo.signals._Signal0.Signal0_Impl_._new();
			this._facebook.FriendsInviteSuccess += this.onInviteSent;
			this._facebook.FriendsInviteFailed += this.onInviteFailed;
			// The cancel event is bound to the signal's emit directly, with no method in between.
			this._facebook.FriendsInviteCancelled += this.onInviteFriendsCancel.emit;
		}
		
		public momo.signals.SignalBase1<object> onInviteFriendsSuccess;
		
		public momo.signals.SignalBase1<object> onInviteFriendsFail;
		
		public momo.signals.SignalBase0 onInviteFriendsCancel;
		
		public virtual void onInviteSent(string[] ids) {
			global::lorvinor.data.dto.FacebookInvitedFriendsDTO invited = new global::lorvinor.data.dto.FacebookInvitedFriendsDTO();
			invited.to = new global::Array<object>();
			// A null ids array still emits a DTO, with an empty to list.
			for (int i = 0; ( ids != null ) && ( i < ids.Length ); i++) {
				invited.to.push(ids[i]);
			}
			
			this.onInviteFriendsSuccess.emit(invited);
		}
		
		public virtual void onInviteFailed(string message) {
			this.onInviteFriendsFail.emit(new global::lorvinor.facebook.FacebookError(((double) (0) ), message));
		}
		
		
		public global::VelvaDex.Haxe.Facebook.IFacebook _facebook;
		
		public virtual void inviteFriends(string title, string message, global::Array<object> friends) {
			// A null friends list gives an empty array, so the dialog is still opened, with no
			// ids. Each entry is turned into a string.
			string[] ids = new string[( ( friends == null ) ? 0 : friends.length )];
			for (int i = 0; i < ids.Length; i++) {
				ids[i] = global::haxe.lang.Runtime.toString(friends[i]);
			}
			
			this._facebook.ShowInviteFriendsDialog(title, message, ids);
		}
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1695147094:
				{
					return this.onInviteFriendsSuccess;
				}
				
				case 1755210311:
				{
					return this.onInviteFriendsCancel;
				}
				
				case 1243181419:
				{
					return this.onInviteFriendsFail;
				}
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}
		
		
	}
}
