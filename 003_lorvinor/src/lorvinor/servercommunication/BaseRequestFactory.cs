/*
 * Builds outgoing HTTP request messages for server calls. The constructor stores three
 * collaborators that later methods read: the manifest feeds getUserAgent, the credentials store
 * supplies the secret key that createHeaders passes to encryptString, and the URI provider is left
 * for subclasses such as LobbyRequestFactory. createGetRequest and createPostRequest fill in
 * defaults for auth, timeout and retry, build headers through createHeaders, join the base URL and
 * API path, and wrap everything in a PFRequestMessage. GET turns its data into a query string and
 * POST turns it into a JSON body. The __hx_ members give name-keyed, dynamic access to the same
 * fields and methods.
 */
using System;
using haxe.lang;
using hxautofac;




namespace lorvinor.servercommunication{
	
	/// <summary>
	/// BaseRequestFactory. </summary>
	public class BaseRequestFactory : haxe.lang.HxObject {
		
		/// <summary>
		/// Leaves all three fields null; __hx_createEmpty uses it, and subclass constructors chain
		/// to it before running their own initializer.
		/// </summary>
		public BaseRequestFactory(haxe.lang.EmptyObject empty) {
		}
		
		
		public BaseRequestFactory(global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider) {
			lorvinor.servercommunication.BaseRequestFactory.__hx_ctor_pf_servercommunication_BaseRequestFactory(this, credentialsStorage, appManifest, uriProvider);
		}
		
		
		/// <summary>
		/// Holds the real initialization as a static method so subclass constructors, which chain
		/// to the empty constructor, can run it on their own instance. Nothing is checked for null,
		/// so a null manifest or credentials store only fails later, when getUserAgent or
		/// createHeaders uses it.
		/// </summary>
		public static void __hx_ctor_pf_servercommunication_BaseRequestFactory(global::lorvinor.servercommunication.BaseRequestFactory __temp_me421, global::lorvinor.data.memprovider.ICredentialsStorage credentialsStorage, global::lorvinor.data.memprovider.IApplicationManifest appManifest, global::lorvinor.servercommunication.uriprovider.IUriProvider uriProvider) {
			__temp_me421._credentialsStorage = credentialsStorage;
			__temp_me421._applicationManifest = appManifest;
			__temp_me421._uriProvider = uriProvider;
		}
		
		
		public static object __hx_createEmpty() {
			return new global::lorvinor.servercommunication.BaseRequestFactory(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static object __hx_create(global::Array arr) {
			// Array positions 0, 1 and 2 must hold the credentials store, manifest and URI
			// provider in that order; an entry of the wrong type throws InvalidCastException.
			return new global::lorvinor.servercommunication.BaseRequestFactory(((global::lorvinor.data.memprovider.ICredentialsStorage) (arr[0]) ), ((global::lorvinor.data.memprovider.IApplicationManifest) (arr[1]) ), ((global::lorvinor.servercommunication.uriprovider.IUriProvider) (arr[2]) ));
		}
		
		
		/// <summary>
		/// Not read anywhere in this class; subclasses take base URLs from it.
		/// </summary>
		public global::lorvinor.servercommunication.uriprovider.IUriProvider _uriProvider;
		
		/// <summary>
		/// Only its secret key is read, on each signed header build in createHeaders.
		/// </summary>
		public global::lorvinor.data.memprovider.ICredentialsStorage _credentialsStorage;
		
		/// <summary>
		/// Read on every getUserAgent call, so a changed device, OS or locale shows up in the next
		/// request.
		/// </summary>
		public global::lorvinor.data.memprovider.IApplicationManifest _applicationManifest;
		
		
		/// <summary>
		/// Generates user-agent string
		/// </summary>
		public virtual string getUserAgent() {
			// The version appears twice. With version "1.2", device "Pixel", OS "Android 7" and
			// locale "en_US" the result is "VelvaDex 1.2 rv:1.2 (Pixel; Android 7; en_US)".
			string userAgent = ( ( ( ( ( ( ( ( ( ( "VelvaDex " + global::lorvinor.appversion.AppVersion.APP_VERSION ) + " rv:" ) + global::lorvinor.appversion.AppVersion.APP_VERSION ) + " (" ) + this._applicationManifest.getDevice() ) + "; " ) + this._applicationManifest.getOS() ) + "; " ) + this._applicationManifest.getLocale() ) + ")" );
			return userAgent;
		}
		
		
		/// <summary>
		/// Encrypt string with Hmac SHA256 and convert output to base64-string
		/// </summary>
		public virtual string encryptString(string key, string msg) {
			// The key itself does not enter this log line; only a fixed tag and a placeholder are
			// recorded.
			string logMessage = ( ( ( "[" + "TalleNo" ) + "] " ) + "secretKey = <hidden>" );
			global::lorvinor.log.PFLog.LOGS.push(logMessage);
			// Keeps the shared LOGS buffer bounded: each push that takes it past 150 entries drops
			// the oldest entry, so it stays at 150 once full.
			if ((global::lorvinor.log.PFLog.LOGS.length > 150)) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			
			// Also sends the same line to the debug logger, with the method, class and file names
			// attached as call-site info.
			global::momo.debug.Debug._logger.__log(global::Std.@string(logMessage), 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"encryptString", "pf.servercommunication.BaseRequestFactory", "PFRequestFactory.hx"}, new int[]{1981972957}, new double[]{71}));
			
			// The result is a one-way HMAC-SHA256 signature of msg under key, not something that
			// can be decrypted; the 32-byte digest becomes a padded 44-character Base64 string.
			global::haxe.crypto.Hmac hmac = new global::haxe.crypto.Hmac(global::haxe.crypto.HashMethod.SHA256);
			// Both strings are turned into bytes with the default (UTF-8) encoding, so the same
			// key and text always give the same signature.
			global::haxe.io.Bytes keyBytes = global::haxe.io.Bytes.ofString(key, default(global::haxe.io.Encoding));
			global::haxe.io.Bytes messageBytes = global::haxe.io.Bytes.ofString(msg, default(global::haxe.io.Encoding));
			string signature = global::haxe.crypto.Base64.encode(hmac.make(keyBytes, messageBytes), default(global::haxe.lang.Null<bool>));
			return signature;
		}
		
		
		/// <summary>
		/// Convert Object to query-string
		/// </summary>
		public virtual string objectToQueryString(object obj) {
			global::Array<object> queryArray = new global::Array<object>(new object[]{});
			// Reads obj's fields into a name-to-value map; the pairs come out in that map's key
			// iteration order, which need not be declaration order.
			global::haxe.ds.StringMap<object> queryMap = global::lorvinor.utils.ReflectionUtils.fieldValueMap(obj, default(global::Array<string>));
			{
				object key_iterator = new global::haxe.ds._StringMap.StringMapKeyIterator<object>(queryMap);
				while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(key_iterator, "hasNext", 407283053, default(global::Array<object>)))){
					string key = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.callField(key_iterator, "next", 1224901875, default(global::Array<object>)));
					// Both key and value are escaped with Uri.EscapeDataString, so key "q" with
					// value "a b&c" gives "q=a%20b%26c"; the value is first turned into a string
					// by the runtime.
					string encodedString =  ( System.Uri.EscapeDataString(key) + "=" );
					queryArray.push(encodedString +  System.Uri.EscapeDataString(global::haxe.lang.Runtime.toString(queryMap.@get(key).toDynamic()))
					);
				}
				
			}
			
			// An object with no fields yields an empty string.
			string queryString = queryArray.join("&");
			return queryString;
		}
		
		
		/// <summary>
		/// Convert Object to JSON-string
		/// </summary>
		public virtual string objectToJson(object obj) {
			// No replacer and no indent are passed, so the JSON comes out compact on one line.
			return global::haxe.format.JsonPrinter.print(obj, default(global::haxe.lang.Function), default(string));
		}
		
		
		/// <summary>
		/// Creates Headers for PFHttpRequests
		/// </summary>
		public virtual global::lorvinor.servercommunication.RequestHeaders createHeaders(string component, bool isAuthHeaders) {
			object requestHeaders = null;
			// The date is taken once and used both in the header and in the signed text, so the
			// two always agree.
			string dateString =  global::lorvinor.utils.DateUtils.dateInRFC1123() ;
			if (isAuthHeaders) {
				// The signed text is the date, a newline, then the component; with date D and
				// component "lobby?id=5" the signed text is "D\nlobby?id=5".
				string authKey = this.encryptString(this._credentialsStorage.getSecretkey(), ( ( dateString + "\n" ) + component ));
				requestHeaders = new global::lorvinor.servercommunication.PFRequestHeaders(dateString, this.getUserAgent(), authKey);
			}
			else {
				// Only the date and user agent go in; the credentials store is not touched on this
				// path.
				requestHeaders = new global::lorvinor.servercommunication.PFAuthRequestHeaders(dateString, this.getUserAgent());
			}
			
			return ((global::lorvinor.servercommunication.RequestHeaders) (requestHeaders) );
		}
		
		
		/// <summary>
		/// Creates PFRequestMessage for GET-Requests
		/// </summary>
		public virtual object createGetRequest(string url, string apiMethod, object queryData, global::haxe.lang.Null<bool> isAuthorizationHeader, global::haxe.lang.Null<int> timeout, global::haxe.lang.Null<int> retryCount) {
			// Missing arguments fall back to 2 retries, timeout 0 and signed headers; callers that
			// pass default(Null<...>) get these values.
			global::haxe.lang.Null<int> retryCount1 = ( ( ! (retryCount.hasValue) ) ? new global::haxe.lang.Null<int>(2, true) : retryCount );
			global::haxe.lang.Null<int> timeout1 = ( ( ! (timeout.hasValue) ) ? new global::haxe.lang.Null<int>(0, true) : timeout );
			global::haxe.lang.Null<bool> isAuthorizationHeader1 = ( ( ! (isAuthorizationHeader.hasValue) ) ? new global::haxe.lang.Null<bool>(true, true) : isAuthorizationHeader );
			global::lorvinor.servercommunication.PFRequestMethod method = global::lorvinor.servercommunication.PFRequestMethod.GET;
			string apiMethod1 =  apiMethod ;
			// The query is appended before createHeaders runs, so it is part of the signed text;
			// apiMethod "lobby" with queryData {id:5} signs "lobby?id=5", while null queryData
			// signs only "lobby".
			if ((queryData != null)) {
				apiMethod1 = ( apiMethod1 + ( "?" + this.objectToQueryString(queryData) ) );
			}
			
			RequestHeaders headers = this.createHeaders(apiMethod1, isAuthorizationHeader1.value);
			// Adds a slash only when the base URL lacks one, so "base" and "base/" both become
			// "base/lobby?id=5".
			if ( ! ( string.Equals( global::haxe.lang.StringExt.charAt(url,  (url.Length - 1) ) , "/" ) ) ) {
				url = ( url + "/" );
			}
			
			url = ( url + apiMethod1 );
			// The message gets the bare apiMethod without the query, a form-urlencoded content
			// type and a null body.
			return new global::lorvinor.servercommunication.PFRequestMessage(url, apiMethod, method, global::lorvinor.data.constants.PFWebConstants.CONTENT_TYPE_FORM_URL_ENCODED, headers, ((object) (default(object)) ), timeout1, retryCount1);
		}
		
		
		/// <summary>
		/// Creates PFRequestMessage for POST-Requests
		/// </summary>
		public virtual object createPostRequest(string url, string apiMethod, object bodyData, global::haxe.lang.Null<bool> isAuthorizationHeader, global::haxe.lang.Null<int> timeout, global::haxe.lang.Null<int> retryCount) {
			global::haxe.lang.Null<int> retryCount1 = ( ( ! (retryCount.hasValue) ) ? new global::haxe.lang.Null<int>(2, true) : retryCount );
			global::haxe.lang.Null<int> timeout1 = ( ( ! (timeout.hasValue) ) ? new global::haxe.lang.Null<int>(0, true) : timeout );
			global::haxe.lang.Null<bool> isAuthorizationHeader1 = ( ( ! (isAuthorizationHeader.hasValue) ) ? new global::haxe.lang.Null<bool>(true, true) : isAuthorizationHeader );
			global::lorvinor.servercommunication.PFRequestMethod method = global::lorvinor.servercommunication.PFRequestMethod.POST;
			string apiMethod1 =  apiMethod ;
			// Only the API path is signed here; the JSON body is not part of the signed text.
			global::lorvinor.servercommunication.RequestHeaders headers = this.createHeaders(apiMethod1, isAuthorizationHeader1.value);
			if ( ! ( string.Equals( global::haxe.lang.StringExt.charAt(url,  (url.Length - 1) ) , "/" ) ) ) {
				url = ( url + "/" );
			}
			
			url = ( url + apiMethod1 );
			// A null bodyData is printed as the JSON text "null".
			object body = this.objectToJson(bodyData);
			return new global::lorvinor.servercommunication.PFRequestMessage(url, apiMethod, method, global::lorvinor.data.constants.PFWebConstants.CONTENT_TYPE_JSON_UTF8, headers, body, timeout1, retryCount1);
		}
		
		
		/// <summary>
		/// Dynamic writes are chosen by the hash argument; only the three collaborator fields are
		/// handled here, and anything else goes to HxObject.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1858720446:
				{
					this._uriProvider = ((global::lorvinor.servercommunication.uriprovider.IUriProvider) (value) );
					return value;
				}
				
				
				case 539002878:
				{
					this._credentialsStorage = ((global::lorvinor.data.memprovider.ICredentialsStorage) (value) );
					return value;
				}
				
				
				case 1845971488:
				{
					this._applicationManifest = ((global::lorvinor.data.memprovider.IApplicationManifest) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Method cases return a Closure bound to this instance, field cases return the current
		/// value, and unmatched hashes fall through to the base lookup.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1398647091:
				{
					return new global::haxe.lang.Closure(this, "createPostRequest", 1398647091);
				}
				
				
				case 1226040181:
				{
					return new global::haxe.lang.Closure(this, "createGetRequest", 1226040181);
				}
				
				
				case 1263217322:
				{
					return new global::haxe.lang.Closure(this, "createHeaders", 1263217322);
				}
				
				
				case 1445706082:
				{
					return new global::haxe.lang.Closure(this, "objectToJson", 1445706082);
				}
				
				
				case 174875135:
				{
					return new global::haxe.lang.Closure(this, "objectToQueryString", 174875135);
				}
				
				
				case 336229654:
				{
					return new global::haxe.lang.Closure(this, "encryptString", 336229654);
				}
				
				
				case 1466535172:
				{
					return new global::haxe.lang.Closure(this, "getUserAgent", 1466535172);
				}
				
				
				case 1858720446:
				{
					return this._uriProvider;
				}
				
				
				case 539002878:
				{
					return this._credentialsStorage;
				}
				
				
				case 1845971488:
				{
					return this._applicationManifest;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Unpacks dynargs into typed arguments; for the two request builders, positions 3 to 5
		/// become nullable values, so a null entry takes that method's default.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 1398647091:
				{
					return this.createPostRequest(global::haxe.lang.Runtime.toString(dynargs[0]), global::haxe.lang.Runtime.toString(dynargs[1]), dynargs[2], global::haxe.lang.Null<object>.ofDynamic<bool>(dynargs[3]), global::haxe.lang.Null<object>.ofDynamic<int>(dynargs[4]), global::haxe.lang.Null<object>.ofDynamic<int>(dynargs[5]));
				}
				
				
				case 1226040181:
				{
					return this.createGetRequest(global::haxe.lang.Runtime.toString(dynargs[0]), global::haxe.lang.Runtime.toString(dynargs[1]), dynargs[2], global::haxe.lang.Null<object>.ofDynamic<bool>(dynargs[3]), global::haxe.lang.Null<object>.ofDynamic<int>(dynargs[4]), global::haxe.lang.Null<object>.ofDynamic<int>(dynargs[5]));
				}
				
				
				case 1263217322:
				{
					return this.createHeaders(global::haxe.lang.Runtime.toString(dynargs[0]), global::haxe.lang.Runtime.toBool(dynargs[1]));
				}
				
				
				case 1445706082:
				{
					return this.objectToJson(dynargs[0]);
				}
				
				
				case 174875135:
				{
					return this.objectToQueryString(dynargs[0]);
				}
				
				
				case 336229654:
				{
					return this.encryptString(global::haxe.lang.Runtime.toString(dynargs[0]), global::haxe.lang.Runtime.toString(dynargs[1]));
				}
				
				
				case 1466535172:
				{
					return this.getUserAgent();
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Adds the three stored fields to the list before the base class appends its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("_applicationManifest");
			baseArr.push("_credentialsStorage");
			baseArr.push("_uriProvider");
			base.__hx_getFields(baseArr);
		}
		
	}
}
