/*
 * Pairs a user id with a PlayerSettingDTO, built from constructor arguments or from a two-slot
 * positional array. The static constructor attaches metadata naming both fields. The runtime hooks
 * expose userId in both object and double form, but notificationSetting only in object form.
 */
using System;
namespace lorvinor.data.dto{
	public class SetPlayerSettingRequestDTO : global::haxe.lang.HxObject {
		
		static SetPlayerSettingRequestDTO() {
			unchecked {
				global::lorvinor.data.dto.SetPlayerSettingRequestDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{153589221, 1106197254}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"notificationSetting"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"userId"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
			}
		}
		
		
		public SetPlayerSettingRequestDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public SetPlayerSettingRequestDTO(double userId, global::lorvinor.data.dto.PlayerSettingDTO notificationSetting) {
			unchecked {
				global::lorvinor.data.dto.SetPlayerSettingRequestDTO.__hx_ctor_pf_data_dto_SetPlayerSettingRequestDTO(this, userId, notificationSetting);
			}
		}
		public static void __hx_ctor_pf_data_dto_SetPlayerSettingRequestDTO(global::lorvinor.data.dto.SetPlayerSettingRequestDTO __temp_me315, double userId, global::lorvinor.data.dto.PlayerSettingDTO notificationSetting) {
			unchecked {
				__temp_me315.userId = userId;
				__temp_me315.notificationSetting = notificationSetting;
			}
		}
		
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::lorvinor.data.dto.SetPlayerSettingRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		/// <summary>
		/// arr[1] is cast directly with no Runtime conversion, so it must already be a
		/// PlayerSettingDTO or null; any other type makes the cast fail.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			unchecked {
				return new global::lorvinor.data.dto.SetPlayerSettingRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((global::lorvinor.data.dto.PlayerSettingDTO) (arr[1]) ));
			}
		}
		
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1106197254:
					{
						this.userId = value;
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 153589221:
					{
						// Direct cast, unlike userId's conversion: setting this field by name with
						// an object of another type fails.
						this.notificationSetting = ((global::lorvinor.data.dto.PlayerSettingDTO) (value) );
						return value;
					}
					
					
					case 1106197254:
					{
						this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 153589221:
					{
						return this.notificationSetting;
					}
					
					
					case 1106197254:
					{
						return this.userId;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// userId is the only numeric field, so a request for notificationSetting on this path goes
		/// to the base class.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1106197254:
					{
						return this.userId;
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("notificationSetting");
				baseArr.push("userId");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
		
		public static object __meta__;
		public double userId;
		
		public global::lorvinor.data.dto.PlayerSettingDTO notificationSetting;
		
	}
}
