/*
 * Supplies the game server base, authentication and client-data posting URLs as strings.
 */
namespace lorvinor.servercommunication.uriprovider {
	public interface IUriProvider : global::haxe.lang.IHxObject {
		
		string getGameServerBaseUrl();
		
		string getAuthenticationUrl();
		
		string getPostClientDataUrl();
		
	}
}
