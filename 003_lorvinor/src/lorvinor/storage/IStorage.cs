/*
 * Reads and writes values by key, with an optional flag for user-specific storage.
 */
namespace lorvinor.storage {
	public interface IStorage {
		
		object get(string key, global::haxe.lang.Null<bool> userSpecific);
		
		void save(string key, object value, global::haxe.lang.Null<bool> userSpecific);
		
	}
}
