/*
 * Declares one operation that opens the given URL string.
 */
namespace lorvinor.controllers.openurl {
	public interface IOpenUrlLogic : global::haxe.lang.IHxObject {
		
		void openUrl(string url);
		
	}
}
