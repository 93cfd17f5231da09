/*
 * Declares one query reporting whether internet access is available.
 */
namespace lorvinor.data.providers {
	public interface IPlatformDataProvider : global::haxe.lang.IHxObject {
		
		bool get_isInternetAvailable();
		
	}
}
