/*
 * Declares sending an invitation with a title, message and untyped friend array.
 */
namespace lorvinor.controllers.facebook.invitefriendslogic {
	public interface IInviteFriendsLogic : global::haxe.lang.IHxObject {
		
		void inviteFriends(string title, string message, global::Array<object> friends);
		
	}
}
