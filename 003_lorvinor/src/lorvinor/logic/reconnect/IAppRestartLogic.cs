/*
 * Declares one argument-free operation that restarts the application.
 */
namespace lorvinor.logic.reconnect {
	public interface IAppRestartLogic : global::haxe.lang.IHxObject {
		
		void restartApp();
		
	}
}
