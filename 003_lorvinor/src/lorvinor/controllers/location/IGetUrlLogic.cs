/*
 * Declares one operation that returns the current location URL as a string.
 */
namespace lorvinor.controllers.location {
	public interface IGetUrlLogic : global::haxe.lang.IHxObject {
		
		string getLocationUrl();
		
	}
}
