/*
 * Declares one accessor that returns a stored secret key as a string.
 */
namespace lorvinor.data.memprovider {
	public interface ICredentialsStorage : global::haxe.lang.IHxObject {
		
		string getSecretkey();
		
	}
}
