using System;
using haxe.lang;

namespace lorvinor.servercommunication.uriprovider{
	/// <summary>
	/// Server addresses on the C# target, taken from PFWebConstants: the game's calls go to the
	/// integration service, authentication and client data go to its secure address.
	/// </summary>
	public class CsUriProvider : global::haxe.lang.HxObject, global::lorvinor.servercommunication.uriprovider.IUriProvider {
		
		public CsUriProvider(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public CsUriProvider() {
		}
		
		
		public virtual string getGameServerBaseUrl() {
			return global::lorvinor.data.constants.PFWebConstants.INTEGRATION_URL;
		}
		
		
		public virtual string getAuthenticationUrl() {
			return global::lorvinor.data.constants.PFWebConstants.SECURE_INTEGRATION_URL;
		}
		
		
		public virtual string getPostClientDataUrl() {
			return global::lorvinor.data.constants.PFWebConstants.SECURE_INTEGRATION_URL;
		}
		
		
	}
}
