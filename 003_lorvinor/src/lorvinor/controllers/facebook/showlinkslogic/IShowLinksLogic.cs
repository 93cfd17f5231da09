/*
 * Declares a single argument-free operation for showing links.
 */
namespace lorvinor.controllers.facebook.showlinkslogic {
	public interface IShowLinksLogic : global::haxe.lang.IHxObject {
		
		void showLinks();
		
	}
}
