/*
 * Carries the user id together with a device token and a device type, as sent when the push token
 * changes. The constructor sets all three. __hx_create builds the same object from a dynamic
 * array, converting slot 0 to a double and slots 1 and 2 to strings. The __hx_ overrides give
 * name- and hash-based access for runtime reflection.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Body of the push token update.
	/// </summary>
	public class UpdateDeviceTokenRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Used by __hx_createEmpty: userId stays 0 and both strings stay null.
		/// </summary>
		public UpdateDeviceTokenRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// The argument order is userId, deviceToken, deviceType, and __hx_create must match it.
		/// </summary>
		public UpdateDeviceTokenRequestDTO(double userId, string deviceToken, string deviceType) {
			global::lorvinor.data.dto.UpdateDeviceTokenRequestDTO.__hx_ctor_pf_data_dto_UpdateDeviceTokenRequestDTO(this, userId, deviceToken, deviceType);
		}

		public static void __hx_ctor_pf_data_dto_UpdateDeviceTokenRequestDTO(global::lorvinor.data.dto.UpdateDeviceTokenRequestDTO __temp_me522, double userId, string deviceToken, string deviceType) {
			__temp_me522.userId = userId;
			__temp_me522.deviceToken = deviceToken;
			__temp_me522.deviceType = deviceType;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.UpdateDeviceTokenRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			// An array such as [7, "tok", "ios"] sets userId 7, deviceToken "tok" and deviceType
			// "ios".
			return new global::lorvinor.data.dto.UpdateDeviceTokenRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), global::haxe.lang.Runtime.toString(arr[1]), global::haxe.lang.Runtime.toString(arr[2]));
		}

		public double userId;

		public string deviceToken;

		public string deviceType;

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 57390723:
				{
					// Stored through Runtime.toString rather than a cast, so a non-string value is
					// turned into a string.
					this.deviceToken = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 915603056:
				{
					this.deviceType = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				default:
				{
					// Hashes not listed here are handled by HxObject.
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					return this.userId;
				}

				case 57390723:
				{
					return this.deviceToken;
				}

				case 915603056:
				{
					return this.deviceType;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Own fields first, in declaration order, and then those of the base class.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("deviceToken");
			baseArr.push("deviceType");
			base.__hx_getFields(baseArr);
		}

	}
}
