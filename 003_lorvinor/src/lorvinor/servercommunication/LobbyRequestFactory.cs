/*
 * Builds the lobby-related server requests, all against the game server base URL from the injected
 * URI provider. Three builders are GET requests whose DTO fields become a signed query string, and
 * createClaimBonusRequest is a POST that sends the DTO as a JSON body. Each builder passes null
 * for auth, timeout and retry, so the base defaults apply: signed headers, timeout 0 and two
 * retries. The static constructor records the constructor parameters and the IInjectable interface
 * in typeInfo, and __instantiate__ builds an instance from arguments given in that order.
 */
using System;
using haxe.lang;
using hxautofac;




namespace lorvinor.servercommunication{
	
	/// <summary>
	/// LobbyRequestFactory. </summary>
	public class LobbyRequestFactory : lorvinor.servercommunication.BaseRequestFactory, hxautofac.IInjectable {
		
		/// <summary>
		/// Runs once, before the type is first used, and publishes the description through the
		/// static typeInfo field.
		/// </summary>
		static LobbyRequestFactory() {
			rtdti.data.TypeInfo typeInfo = new rtdti.data.TypeInfo(typeof(lorvinor.servercommunication.LobbyRequestFactory));
			// One descriptor per constructor parameter, listed in the same order as the
			// constructor takes them.
			global::Array<object> constuctorArgs = new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "ICredentialsStorage", null, null}, new int[]{1257939113}, new double[]{0}), new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IApplicationManifest", null, null}, new int[]{1257939113}, new double[]{1}), new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IUriProvider", null, null}, new int[]{1257939113}, new double[]{2})});
			// A class name that does not resolve leaves that descriptor's type null.
			global::haxe.lang.Runtime.setField(constuctorArgs[0], "type", 1292432058, global::Type.resolveClass("pf.data.memprovider.ICredentialsStorage"));
			global::haxe.lang.Runtime.setField(constuctorArgs[1], "type", 1292432058, global::Type.resolveClass("pf.data.memprovider.IApplicationManifest"));
			global::haxe.lang.Runtime.setField(constuctorArgs[2], "type", 1292432058, global::Type.resolveClass("pf.servercommunication.uriprovider.IUriProvider"));
			typeInfo.__set_constructor_args(constuctorArgs);
			global::Array<string> implementation = new global::Array<string>(new string[]{"hxautofac.IInjectable"});
			global::Array<object> implementation_mapped = new global::Array<object>();
			{
				int _g_current = 0;
				global::Array<string> _g_array = implementation;
				// Resolves each interface name to its class, keeping list order.
				while (( _g_current < _g_array.length )){
					string item = _g_array[_g_current];
					 ++_g_current;
					implementation_mapped.push(global::Type.resolveClass(item));
				}
				
			}
			
			typeInfo.__set_implementation(implementation_mapped);
			// Same single interface as the implementation list, recorded separately as the one
			// this class declares itself.
			global::Array<string> ownedImplementation = new global::Array<string>(new string[]{"hxautofac.IInjectable"});
			global::Array<object> ownedImplementation_mapped = new global::Array<object>();
			{
				int _g_current = 0;
				global::Array<string> _g_array = ownedImplementation;
				while (( _g_current < _g_array.length )){
					string item = _g_array[_g_current];
					 ++_g_current;
					ownedImplementation_mapped.push(global::Type.resolveClass(item));
				}
				
			}
			
			typeInfo.__set_owned_implementation(ownedImplementation_mapped);
			// Empty lists, so only constructor and interface data are described.
			typeInfo.__set_var_infos(new global::Array<object>(new object[]{}));
			typeInfo.__set_func_infos(new global::Array<object>(new object[]{}));
			typeInfo.__set_prop_infos(new global::Array<object>(new object[]{}));
			lorvinor.servercommunication.LobbyRequestFactory.typeInfo = typeInfo;
		}
		/// <summary>
		/// Set once by the static constructor and shared by all instances.
		/// </summary>
		public static rtdti.data.TypeInfo typeInfo;
		
		public LobbyRequestFactory(haxe.lang.EmptyObject empty)
		: base(haxe.lang.EmptyObject.EMPTY) {
		}
		
		
		/// <summary>
		/// Chains to the empty base constructor, then the base static initializer assigns the
		/// fields, so _uriProvider is set before any builder runs.
		/// </summary>
		public LobbyRequestFactory(global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider)
		: base(haxe.lang.EmptyObject.EMPTY) {
			global::lorvinor.servercommunication.LobbyRequestFactory.__hx_ctor_pf_servercommunication_LobbyRequestFactory(this, credentialsStorage, appManifest, uriProvider);
		}
		
		
		public static void __hx_ctor_pf_servercommunication_LobbyRequestFactory(global::lorvinor.servercommunication.LobbyRequestFactory __temp_me423, global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider) {
			global::lorvinor.servercommunication.BaseRequestFactory.__hx_ctor_pf_servercommunication_BaseRequestFactory(__temp_me423, credentialsStorage, appManifest, uriProvider);
		}
		
		
		public static object __instantiate__(global::Array constructorArgs) {
			// Positions 0 to 2 must hold the credentials store, manifest and URI provider in that
			// order; a wrong type throws InvalidCastException.
			return new global::lorvinor.servercommunication.LobbyRequestFactory(((global::lorvinor.data.memprovider.ICredentialsStorage) (constructorArgs[0]) ), ((global::lorvinor.data.memprovider.IApplicationManifest) (constructorArgs[1]) ), ((global::lorvinor.servercommunication.uriprovider.IUriProvider) (constructorArgs[2]) ));
		}
		
		
		/// <summary>
		/// new hides the base factory methods, so these create this subclass.
		/// </summary>
		public static new object __hx_createEmpty() {
			return new global::lorvinor.servercommunication.LobbyRequestFactory(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.servercommunication.LobbyRequestFactory(((global::lorvinor.data.memprovider.ICredentialsStorage) (arr[0]) ), ((global::lorvinor.data.memprovider.IApplicationManifest) (arr[1]) ), ((global::lorvinor.servercommunication.uriprovider.IUriProvider) (arr[2]) ));
		}
		
		
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetLobbyRequest(global::lorvinor.data.dto.GetLobbyRequestDTO dto) {
			// The base URL is read on every call, so a change in the URI provider shows up in the
			// next request; createGetRequest returns object, so the result is cast back.
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_LOBBY, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}
		
		
		public virtual global::lorvinor.servercommunication.PFRequestMessage createClaimBonusRequest(global::lorvinor.data.dto.ClaimBonusRequestDTO dto) {
			// The DTO is serialized to JSON as the body, and only the API path is signed.
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createPostRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_CLAIM_BONUS, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}
		
		
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetPrizePoolRequest(global::lorvinor.data.dto.GetPrizePoolRequestDTO dto) {
			// Same flow as createGetLobbyRequest: the DTO fields become the query, which is signed
			// together with the path.
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_PRIZE_POOL, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}
		
		
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetLeaguesInfoRequest(global::lorvinor.data.dto.GetLeaguesInfoRequestDTO dto) {
			// A null dto skips the query and signs only the API path, because createGetRequest
			// checks queryData for null.
			return ((global::lorvinor.servercommunication.PFRequestMessage) (this.createGetRequest(this._uriProvider.getGameServerBaseUrl(), global::lorvinor.data.constants.PFWebConstants.API_GET_LEAGUES_INFO, dto, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>))) );
		}
		
		
		/// <summary>
		/// Exposes the four builders to dynamic lookup as closures bound to this instance; base
		/// members are reached through the default case.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 541166231:
				{
					return new global::haxe.lang.Closure(this, "createGetLeaguesInfoRequest", 541166231);
				}
				
				
				case 2056051579:
				{
					return new global::haxe.lang.Closure(this, "createGetPrizePoolRequest", 2056051579);
				}
				
				
				case 1539376496:
				{
					return new global::haxe.lang.Closure(this, "createClaimBonusRequest", 1539376496);
				}
				
				
				case 1222574067:
				{
					return new global::haxe.lang.Closure(this, "createGetLobbyRequest", 1222574067);
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Casts the first argument to the DTO type of the matching builder; a mismatched DTO
		/// throws InvalidCastException.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 541166231:
				{
					return this.createGetLeaguesInfoRequest(((global::lorvinor.data.dto.GetLeaguesInfoRequestDTO) (dynargs[0]) ));
				}
				
				
				case 2056051579:
				{
					return this.createGetPrizePoolRequest(((global::lorvinor.data.dto.GetPrizePoolRequestDTO) (dynargs[0]) ));
				}
				
				
				case 1539376496:
				{
					return this.createClaimBonusRequest(((global::lorvinor.data.dto.ClaimBonusRequestDTO) (dynargs[0]) ));
				}
				
				
				case 1222574067:
				{
					return this.createGetLobbyRequest(((global::lorvinor.data.dto.GetLobbyRequestDTO) (dynargs[0]) ));
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
		}
		
	}
}
