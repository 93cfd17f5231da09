/*
 * Holds the description of one outgoing server request: target uri, API method string, request
 * method, content type, headers, payload, timeout and retry limit, plus a timestamp that neither
 * constructor sets. The full constructor copies its arguments into public fields and uses 2 as the
 * retry limit when none is given. The empty-object constructor, reached through __hx_createEmpty,
 * leaves every field at its C# default so the Haxe runtime can fill it later. The __hx_ overrides
 * let the runtime read, write and list these fields by name hash, and they hand any hash they
 * don't match to the base HxObject.
 */
#pragma warning disable 109
using haxe.lang;
namespace lorvinor.servercommunication{
	public class PFRequestMessage : haxe.lang.HxObject {
		/// <summary>
		/// Runs no field setup, so strings, headers and data are null and the numbers are 0.
		/// </summary>
		public    PFRequestMessage(haxe.lang.EmptyObject empty){
		}
		public    PFRequestMessage(string uri, string apiMethod, global::lorvinor.servercommunication.PFRequestMethod method, string contentType, global::lorvinor.servercommunication.RequestHeaders headers, object data, haxe.lang.Null<int> timeout, haxe.lang.Null<int> maxRetryCount){
			unchecked {
				#line 14 "src/lorvinor/servercommunication/PFRequestMessage.hx"
				// A null maxRetryCount becomes 2, so passing (…, 5000, null) stores maxRetryCount
				// = 2. An explicit 0 is kept as 0 and is not replaced.
				int retryCount = ( (!maxRetryCount.hasValue) ? (2) : maxRetryCount.value );
				#line 22 "src/lorvinor/servercommunication/PFRequestMessage.hx"
				this.uri = uri;
				#line 23 "src/lorvinor/servercommunication/PFRequestMessage.hx"
				this.apiMethod = apiMethod;
				#line 24 "src/lorvinor/servercommunication/PFRequestMessage.hx"
				this.method = method;
				#line 25 "src/lorvinor/servercommunication/PFRequestMessage.hx"
				this.contentType = contentType;
				#line 26 "src/lorvinor/servercommunication/PFRequestMessage.hx"
				this.headers = headers;
				#line 27 "src/lorvinor/servercommunication/PFRequestMessage.hx"
				this.data = data;
				#line 28 "src/lorvinor/servercommunication/PFRequestMessage.hx"
				// The timeout is read straight from the nullable argument with no fallback, unlike
				// the retry limit above.
				this.timeout = timeout.@value;
				#line 29 "src/lorvinor/servercommunication/PFRequestMessage.hx"
				this.maxRetryCount = retryCount;
			}
		}
		
		public static object __hx_createEmpty(){
			return new global::lorvinor.servercommunication.PFRequestMessage(((haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		public static object __hx_create(global::Array arr){
			// Builds an instance from a positional runtime array. Entries 0, 1 and 3 pass through
			// Runtime.toString, entries 2 and 4 are cast to their types, entry 5 is passed
			// unchanged, and entries 6 and 7 are wrapped with Null.ofDynamic so they arrive as
			// nullable ints.
			return new global::lorvinor.servercommunication.PFRequestMessage(((string) (global::haxe.lang.Runtime.toString(arr[0])) ), ((string) (global::haxe.lang.Runtime.toString(arr[1])) ), ((global::lorvinor.servercommunication.PFRequestMethod) (arr[2]) ), ((string) (global::haxe.lang.Runtime.toString(arr[3])) ), ((global::lorvinor.servercommunication.RequestHeaders) (arr[4]) ), arr[5], global::haxe.lang.Null<object>.ofDynamic<int>(arr[6]), global::haxe.lang.Null<object>.ofDynamic<int>(arr[7]));
		}
		
		public  string uri;
		
		public  string apiMethod;
		
		public  global::lorvinor.servercommunication.PFRequestMethod method;
		
		public  string contentType;
		
		public  global::lorvinor.servercommunication.RequestHeaders headers;
		
		public  object data;
		
		public  int timeout;
		
		public  int maxRetryCount;
		
		/// <summary>
		/// The constructors never assign timestamp, so it reads 0.0 until set directly or through a
		/// setter.
		/// </summary>
		public  double timestamp;
		
		/// <summary>
		/// This float path covers only timestamp, maxRetryCount, timeout and data. Int fields are
		/// narrowed by a plain cast that truncates, so 2.9 stored into maxRetryCount becomes 2. For
		/// data, the double is boxed as it is.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 634311894:
					{
						this.timestamp = ((double) (value) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 67307531:
					{
						this.maxRetryCount = ((int) (value) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 1492589217:
					{
						this.timeout = ((int) (value) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 1113806378:
					{
						this.data = ((object) (value) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					default:
					{
						#line 106 "generated.cs"
						return base.__hx_setField_f(field, hash, value, handleProperties);
					}
					
				}
				#line 106 "generated.cs"
			}
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 634311894:
					{
						this.timestamp = global::haxe.lang.Runtime.toDouble(value);
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 67307531:
					{
						this.maxRetryCount = ((int) (global::haxe.lang.Runtime.toInt(value)) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 1492589217:
					{
						this.timeout = ((int) (global::haxe.lang.Runtime.toInt(value)) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 1113806378:
					{
						this.data = ((object) (value) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 1661489734:
					{
						this.headers = ((global::lorvinor.servercommunication.RequestHeaders) (value) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 712719507:
					{
						this.contentType = global::haxe.lang.Runtime.toString(value);
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 156956385:
					{
						this.method = ((global::lorvinor.servercommunication.PFRequestMethod) (value) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 1070061339:
					{
						this.apiMethod = global::haxe.lang.Runtime.toString(value);
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 5843820:
					{
						this.uri = global::haxe.lang.Runtime.toString(value);
						#line 106 "generated.cs"
						return value;
					}
					
					
					default:
					{
						#line 106 "generated.cs"
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				#line 106 "generated.cs"
			}
		}
		
		
		/// <summary>
		/// Int fields come back boxed as int here, while __hx_getField_f returns the same fields
		/// widened to double.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 634311894:
					{
						#line 106 "generated.cs"
						return this.timestamp;
					}
					
					
					case 67307531:
					{
						#line 106 "generated.cs"
						return this.maxRetryCount;
					}
					
					
					case 1492589217:
					{
						#line 106 "generated.cs"
						return this.timeout;
					}
					
					
					case 1113806378:
					{
						#line 106 "generated.cs"
						return this.data;
					}
					
					
					case 1661489734:
					{
						#line 106 "generated.cs"
						return this.headers;
					}
					
					
					case 712719507:
					{
						#line 106 "generated.cs"
						return this.contentType;
					}
					
					
					case 156956385:
					{
						#line 106 "generated.cs"
						return this.method;
					}
					
					
					case 1070061339:
					{
						#line 106 "generated.cs"
						return this.apiMethod;
					}
					
					
					case 5843820:
					{
						#line 106 "generated.cs"
						return this.uri;
					}
					
					
					default:
					{
						#line 106 "generated.cs"
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				#line 106 "generated.cs"
			}
		}
		
		
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 634311894:
					{
						#line 106 "generated.cs"
						return this.timestamp;
					}
					
					
					case 67307531:
					{
						#line 106 "generated.cs"
						return ((double) (this.maxRetryCount) );
					}
					
					
					case 1492589217:
					{
						#line 106 "generated.cs"
						return ((double) (this.timeout) );
					}
					
					
					case 1113806378:
					{
						#line 106 "generated.cs"
						return global::haxe.lang.Runtime.toDouble(this.data);
					}
					
					
					default:
					{
						#line 106 "generated.cs"
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				#line 106 "generated.cs"
			}
		}
		
		
		/// <summary>
		/// This class's nine names are pushed before the base call, so they lead the list and the
		/// base's own names follow.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				#line 106 "generated.cs"
				baseArr.push("timestamp");
				baseArr.push("maxRetryCount");
				baseArr.push("timeout");
				baseArr.push("data");
				baseArr.push("headers");
				baseArr.push("contentType");
				baseArr.push("method");
				baseArr.push("apiMethod");
				baseArr.push("uri");
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}
