/*
 * Builds a request that reads a user's cover field from a fixed graph host, and registers the
 * class for injection. The static constructor describes the class in a TypeInfo record: three
 * constructor parameters in the same order as the base constructor, the IInjectable interface, and
 * no further variables, functions or properties. Construction goes through the empty base
 * constructor and then the base initializer, so the fields are set just as in BaseRequestFactory.
 * createGetCoverRequest does not use the base helpers, so its message has no signed headers and no
 * default timeout or retry.
 */
using System;
using haxe.lang;
using hxautofac;




namespace lorvinor.servercommunication{
	
	/// <summary>
	/// FacebookRequestFactory. </summary>
	public class FacebookRequestFactory : lorvinor.servercommunication.BaseRequestFactory, hxautofac.IInjectable {
		
		/// <summary>
		/// Runs once, before the type is first used, and publishes the description through the
		/// static typeInfo field.
		/// </summary>
		static FacebookRequestFactory() {
			rtdti.data.TypeInfo typeInfo = new rtdti.data.TypeInfo(typeof(lorvinor.servercommunication.FacebookRequestFactory));
			// One descriptor per constructor parameter, listed in the order that __instantiate__
			// reads its arguments.
			global::Array<object> constuctorArgs = new global::Array<object>(new object[]{new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "ICredentialsStorage", null, null}, new int[]{1257939113}, new double[]{0}), new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IApplicationManifest", null, null}, new int[]{1257939113}, new double[]{1}), new haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IUriProvider", null, null}, new int[]{1257939113}, new double[]{2})});
			// Each descriptor's type is set by resolving a class name string; a name that does not
			// resolve gives null, and that entry then has no type.
			global::haxe.lang.Runtime.setField(constuctorArgs[0], "type", 1292432058, global::Type.resolveClass("pf.data.memprovider.ICredentialsStorage"));
			global::haxe.lang.Runtime.setField(constuctorArgs[1], "type", 1292432058, global::Type.resolveClass("pf.data.memprovider.IApplicationManifest"));
			global::haxe.lang.Runtime.setField(constuctorArgs[2], "type", 1292432058, global::Type.resolveClass("pf.servercommunication.uriprovider.IUriProvider"));
			typeInfo.__set_constructor_args(constuctorArgs);
			global::Array<string> implementation = new global::Array<string>(new string[]{"hxautofac.IInjectable"});
			global::Array<object> implementation_mapped = new global::Array<object>();
			{
				int _g_current = 0;
				global::Array<string> _g_array = implementation;
				// Maps each interface name to its resolved class, keeping list order.
				while (( _g_current < _g_array.length )){
					string item = _g_array[_g_current];
					 ++_g_current;
					implementation_mapped.push(global::Type.resolveClass(item));
				}
				
			}
			
			typeInfo.__set_implementation(implementation_mapped);
			// Holds the same single interface as the full implementation list, recorded separately
			// as the one this class declares itself.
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
			// Empty lists, so nothing beyond the constructor and interfaces is described.
			typeInfo.__set_var_infos(new global::Array<object>(new object[]{}));
			typeInfo.__set_func_infos(new global::Array<object>(new object[]{}));
			typeInfo.__set_prop_infos(new global::Array<object>(new object[]{}));
			lorvinor.servercommunication.FacebookRequestFactory.typeInfo = typeInfo;
		}
		/// <summary>
		/// Set once by the static constructor and shared by all instances.
		/// </summary>
		public static rtdti.data.TypeInfo typeInfo;
		
		public FacebookRequestFactory(haxe.lang.EmptyObject empty)
		: base(haxe.lang.EmptyObject.EMPTY) {
		}
		
		
		/// <summary>
		/// Chains to the empty base constructor first, then sets the fields through the base static
		/// initializer.
		/// </summary>
		public FacebookRequestFactory(global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider)
		: base(haxe.lang.EmptyObject.EMPTY) {
			global::lorvinor.servercommunication.FacebookRequestFactory.__hx_ctor_pf_servercommunication_FacebookRequestFactory(this, credentialsStorage, appManifest, uriProvider);
		}
		
		
		public static void __hx_ctor_pf_servercommunication_FacebookRequestFactory(global::lorvinor.servercommunication.FacebookRequestFactory __temp_me422, global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider) {
			global::lorvinor.servercommunication.BaseRequestFactory.__hx_ctor_pf_servercommunication_BaseRequestFactory(__temp_me422, credentialsStorage, appManifest, uriProvider);
		}
		
		
		/// <summary>
		/// Argument positions match the descriptor order in the static constructor: credentials
		/// store, manifest, URI provider; a wrong type throws InvalidCastException.
		/// </summary>
		public static object __instantiate__(global::Array constructorArgs) {
			return new global::lorvinor.servercommunication.FacebookRequestFactory(((global::lorvinor.data.memprovider.ICredentialsStorage) (constructorArgs[0]) ), ((global::lorvinor.data.memprovider.IApplicationManifest) (constructorArgs[1]) ), ((global::lorvinor.servercommunication.uriprovider.IUriProvider) (constructorArgs[2]) ));
		}
		
		
		/// <summary>
		/// new hides the base factory methods, so these create this subclass rather than a plain
		/// BaseRequestFactory.
		/// </summary>
		public static new object __hx_createEmpty() {
			return new global::lorvinor.servercommunication.FacebookRequestFactory(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.servercommunication.FacebookRequestFactory(((global::lorvinor.data.memprovider.ICredentialsStorage) (arr[0]) ), ((global::lorvinor.data.memprovider.IApplicationManifest) (arr[1]) ), ((global::lorvinor.servercommunication.uriprovider.IUriProvider) (arr[2]) ));
		}
		
		
		public virtual global::lorvinor.servercommunication.PFRequestMessage createGetCoverRequest(global::lorvinor.data.dto.GetUserCoverDTO dto) {
			// The URL is the fixed host, then the user id, then a cover-only field query carrying
			// the access token; id 42 with token T ends in "42?fields=cover&access_token=T".
			// Headers, apiMethod, body, timeout and retry are all left null.
			return new global::lorvinor.servercommunication.PFRequestMessage((( ( "https://graph.facebook.com/" + dto.fbUserId ) + "?fields=cover&access_token=" ) + dto.accessToken), default(string), global::lorvinor.servercommunication.PFRequestMethod.GET, global::lorvinor.data.constants.PFWebConstants.CONTENT_TYPE_JSON_UTF8, default(RequestHeaders), ((object) (default(object)) ), default(global::haxe.lang.Null<int>), default(global::haxe.lang.Null<int>));
		}
		
		
		/// <summary>
		/// Adds the one method of this class to dynamic lookup; other names go to
		/// BaseRequestFactory.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1734909682:
				{
					return new global::haxe.lang.Closure(this, "createGetCoverRequest", 1734909682);
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// The single argument is cast to GetUserCoverDTO; any other type throws
		/// InvalidCastException.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 1734909682:
				{
					return this.createGetCoverRequest(((global::lorvinor.data.dto.GetUserCoverDTO) (dynargs[0]) ));
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
		}
		
	}
}
