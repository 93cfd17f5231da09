/*
 * Carries a user id, an action name and a parameter string for a special-action claim. The
 * three-argument constructor sets them, and the runtime's reflective protocol can then read or
 * write each one by name. `__hx_create` builds an instance from a dynamic argument array. The
 * `__hx_*` overrides dispatch on integer field hashes and pass unknown hashes to the HxObject
 * base. `userId` is a double, so it also gets `_f` accessor overrides that move the value unboxed.
 */
using System;
namespace lorvinor.data.dto{
	public class ClaimSpecialActionRequestDTO : global::haxe.lang.HxObject {
		
		public ClaimSpecialActionRequestDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public ClaimSpecialActionRequestDTO(double userId, string actionName, string parameters) {
			global::lorvinor.data.dto.ClaimSpecialActionRequestDTO.__hx_ctor_pf_data_dto_ClaimSpecialActionRequestDTO(this, userId, actionName, parameters);
		}
		
		
		public static void __hx_ctor_pf_data_dto_ClaimSpecialActionRequestDTO(global::lorvinor.data.dto.ClaimSpecialActionRequestDTO __temp_me253, double userId, string actionName, string parameters) {
			__temp_me253.userId = ((double) (userId) );
			__temp_me253.actionName = ((string) (actionName) );
			__temp_me253.parameters = ((string) (parameters) );
		}
		
		
		public new static object __hx_createEmpty() {
			return new global::lorvinor.data.dto.ClaimSpecialActionRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public new static object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.ClaimSpecialActionRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((string) (global::haxe.lang.Runtime.toString(arr[1])) ), ((string) (global::haxe.lang.Runtime.toString(arr[2])) ));
		}
		
		
		public  double userId;
		
		public  string actionName;
		
		public  string parameters;
		
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(@field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1367260842:
				{
					this.parameters = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1413868833:
				{
					this.actionName = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1106197254:
				{
					this.userId = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(@field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1367260842:
				{
					return this.parameters;
				}
				
				
				case 1413868833:
				{
					return this.actionName;
				}
				
				
				case 1106197254:
				{
					return this.userId;
				}
				
				
				default:
				{
					return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Unboxed read path for the double field; `__hx_getField` returns the same value boxed as
		/// an object.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					return this.userId;
				}
				
				
				default:
				{
					return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			// Pushes this class's own field names ahead of the base class's, in the reverse of
			// their declaration order.
			baseArr.push("parameters");
			baseArr.push("actionName");
			baseArr.push("userId");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
	}
}
