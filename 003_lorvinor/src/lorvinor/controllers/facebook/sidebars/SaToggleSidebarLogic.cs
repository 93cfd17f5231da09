namespace lorvinor.controllers.facebook.sidebars {
	/// <summary>
	/// The app has no page sidebars to show or hide.
	/// </summary>
	public class SaToggleSidebarLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.facebook.sidebars.IToggleSidebarLogic {
		public SaToggleSidebarLogic() {
		}
		
		
		public virtual void toggleSidebar(bool visible) {
		}
		
		
	}
}
