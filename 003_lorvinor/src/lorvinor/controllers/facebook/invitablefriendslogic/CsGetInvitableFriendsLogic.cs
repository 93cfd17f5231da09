namespace lorvinor.controllers.facebook.invitablefriendslogic {
	/// <summary>
	/// Asks Facebook for the friends who can be invited, with pictures of the given size; the
	/// list comes back through the Facebook service's events and leaves through the signals: the
	/// friends (FacebookFriend), a failure, or a missing (or, asked for, refused) user_friends permission.
	/// </summary>
	public class CsGetInvitableFriendsLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.facebook.invitablefriendslogic.IGetInvitableFriendsLogic {
		public CsGetInvitableFriendsLogic(global::VelvaDex.Haxe.Facebook.IFacebook facebook) {
			this._facebook = facebook;
			this.onGetInvitableFriendsSuccess = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetInvitableFriendsFail = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.onGetInvitableFriendsNoPermission = momo.signals._Signal0.Signal0_Impl_._new();
			this._facebook.GetInvitableFriendsSuccess += this.onFriendsAnswer;
			this._facebook.GetInvitableFriendsFailed += this.onFriendsFailed;
			this._facebook.GetInvitableFriendsCancelled += this.onGetInvitableFriendsNoPermission.emit;
		}
		
		public momo.signals.SignalBase1<object> onGetInvitableFriendsSuccess;
		
		public momo.signals.SignalBase1<object> onGetInvitableFriendsFail;
		
		public momo.signals.SignalBase0 onGetInvitableFriendsNoPermission;
		
		/// <summary>
		/// The Graph answer is {"data": [{"id", "first_name", "last_name", "picture": {"data": {"url"}}}, ...]}.
		/// </summary>
		public virtual void onFriendsAnswer(string json) {
			global::Array<object> friends = new global::Array<object>();
			object list = global::haxe.lang.Runtime.getField(global::haxe.format.JsonParser.parse(json), "data", false);
			global::Array<object> items = ( list as global::Array<object> );
			for (int i = 0; ( items != null ) && ( i < items.length ); i++) {
				object item = items[i];
				object picture = global::haxe.lang.Runtime.getField(global::haxe.lang.Runtime.getField(item, "picture", false), "data", false);
				friends.push(new global::lorvinor.facebook.FacebookFriend(global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(item, "id", false)), ((string) (global::haxe.lang.Runtime.getField(item, "first_name", false)) ), ((string) (global::haxe.lang.Runtime.getField(item, "last_name", false)) ), ((string) (global::haxe.lang.Runtime.getField(picture, "url", false)) )));
			}
			
			this.onGetInvitableFriendsSuccess.emit(friends);
		}
		
		/// <summary>
		/// A missing permission fails with the permission's name as the message.
		/// </summary>
		public virtual void onFriendsFailed(string message) {
			if (string.Equals(message, "user_friends")) {
				this.onGetInvitableFriendsNoPermission.emit();
			}
			else {
				this.onGetInvitableFriendsFail.emit(message);
			}
		}
		
		
		public global::VelvaDex.Haxe.Facebook.IFacebook _facebook;
		
		public virtual void getIvitableFriends(double pictureSize) {
			this._facebook.GetInvitableFriends(global::Std.@string(pictureSize));
		}
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 309796173:
				{
					return this.onGetInvitableFriendsSuccess;
				}
				
				case 1241712660:
				{
					return this.onGetInvitableFriendsFail;
				}
				
				case 1164477670:
				{
					return this.onGetInvitableFriendsNoPermission;
				}
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}
		
		
	}
}
