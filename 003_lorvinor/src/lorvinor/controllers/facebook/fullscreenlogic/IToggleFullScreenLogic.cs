/*
 * Declares one argument-free operation that toggles full-screen mode.
 */
namespace lorvinor.controllers.facebook.fullscreenlogic {
	public interface IToggleFullScreenLogic : global::haxe.lang.IHxObject {
		
		void toggleFullScreen();
		
	}
}
