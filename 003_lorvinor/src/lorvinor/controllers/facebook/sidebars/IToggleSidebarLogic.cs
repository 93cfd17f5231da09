/*
 * Declares one operation that shows or hides the sidebar according to the visible flag.
 */
namespace lorvinor.controllers.facebook.sidebars {
	public interface IToggleSidebarLogic : global::haxe.lang.IHxObject {
		
		void toggleSidebar(bool visible);
		
	}
}
