/*
 * Declares a request for invitable friends, given a picture size.
 */
namespace lorvinor.controllers.facebook.invitablefriendslogic {
	public interface IGetInvitableFriendsLogic : global::haxe.lang.IHxObject {
		
		void getIvitableFriends(double pictureSize);
		
	}
}
