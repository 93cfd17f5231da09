/*
 * Carries the result of one server call: the request it answers, a status code, body text, error
 * text and a timestamp. Both constructors leave every field at its default (null, 0 or 0.0), so
 * whatever produces a response must fill the fields afterwards, either directly or through the
 * __hx_ setters. The getters and setters match a field hash and pass any unmatched hash to the
 * base HxObject. __hx_getFields lists the five names before the base names.
 */
#pragma warning disable 109
using haxe.lang;
namespace lorvinor.servercommunication{
	public class PFResponseMessage : haxe.lang.HxObject {
		public    PFResponseMessage(haxe.lang.EmptyObject empty){
		}
		public    PFResponseMessage(){
		}
		
		public static object __hx_createEmpty(){
			return new global::lorvinor.servercommunication.PFResponseMessage(((haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		public static object __hx_create(global::Array arr){
			return new global::lorvinor.servercommunication.PFResponseMessage();
		}
		
		public  global::lorvinor.servercommunication.PFRequestMessage requestMessage;
		
		/// <summary>
		/// Stays 0 until assigned, so 0 is what a response reports when no code was ever stored.
		/// </summary>
		public  int statusCode;
		
		public  string content;
		
		public  string error;
		
		public  double timestamp;
		
		/// <summary>
		/// Only timestamp and statusCode take the float path. statusCode is truncated by the cast,
		/// so 404.0 stores 404 and 200.7 stores 200.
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
					
					
					case 639780223:
					{
						this.statusCode = ((int) (value) );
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
					
					
					// Runtime.toString turns any value into text, so a non-string error or content
					// is stored in its string form.
					case 1932118984:
					{
						this.error = global::haxe.lang.Runtime.toString(value);
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 427265337:
					{
						this.content = global::haxe.lang.Runtime.toString(value);
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 639780223:
					{
						// Runtime.toInt converts the incoming value before the cast to int, so a
						// boxed double such as 500.0 is stored as 500.
						this.statusCode = ((int) (global::haxe.lang.Runtime.toInt(value)) );
						#line 106 "generated.cs"
						return value;
					}
					
					
					case 324572728:
					{
						this.requestMessage = ((global::lorvinor.servercommunication.PFRequestMessage) (value) );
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
		
		
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 634311894:
					{
						#line 106 "generated.cs"
						return this.timestamp;
					}
					
					
					case 1932118984:
					{
						#line 106 "generated.cs"
						return this.error;
					}
					
					
					case 427265337:
					{
						#line 106 "generated.cs"
						return this.content;
					}
					
					
					case 639780223:
					{
						#line 106 "generated.cs"
						// statusCode is returned widened to a double, so a dynamic read of 404
						// yields 404.0 rather than an int.
						return ((double) (this.statusCode) );
					}
					
					
					case 324572728:
					{
						#line 106 "generated.cs"
						return this.requestMessage;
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
		
		
		/// <summary>
		/// Only the numeric fields are answered here. error, content and requestMessage fall
		/// through to the base.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 634311894:
					{
						#line 106 "generated.cs"
						return this.timestamp;
					}
					
					
					case 639780223:
					{
						#line 106 "generated.cs"
						return ((double) (this.statusCode) );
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
		
		
		public override   void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				#line 106 "generated.cs"
				baseArr.push("timestamp");
				baseArr.push("error");
				baseArr.push("content");
				baseArr.push("statusCode");
				baseArr.push("requestMessage");
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}
