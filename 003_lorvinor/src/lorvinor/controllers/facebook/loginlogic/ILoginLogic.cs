/*
 * Declares login with a scope list and force flag, logout, and an asynchronous check of whether
 * credentials must be entered.
 */
namespace lorvinor.controllers.facebook.loginlogic {
	public interface ILoginLogic : global::haxe.lang.IHxObject {
		
		void login(global::Array<object> scopeList, bool force);
		
		global::hxasync.Task<object> shouldEnterCredentials();
		
		void logout();
		
	}
}
