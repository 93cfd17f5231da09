namespace lorvinor.controllers.facebook.fullscreenlogic {
	/// <summary>
	/// The app always runs full screen.
	/// </summary>
	public class SaFlashToggleFullScreenLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.facebook.fullscreenlogic.IToggleFullScreenLogic {
		public SaFlashToggleFullScreenLogic() {
		}
		
		
		public virtual void toggleFullScreen() {
		}
		
		
	}
}
