/*
 * Supplies device, operating system and locale strings for the running application.
 */
namespace lorvinor.data.memprovider {
	public interface IApplicationManifest : global::haxe.lang.IHxObject {
		
		string getDevice();
		
		string getOS();
		
		string getLocale();
		
	}
}
