/*
 * Carries the single id of the settings query and exposes it to the haxe runtime by hash for
 * reading, writing and listing.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Query of the player settings request.
	/// </summary>
	public class GetPlayerSettingsRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves userId at 0; __hx_createEmpty goes through here.
		/// </summary>
		public GetPlayerSettingsRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		public GetPlayerSettingsRequestDTO(double userId) {
			global::lorvinor.data.dto.GetPlayerSettingsRequestDTO.__hx_ctor_pf_data_dto_GetPlayerSettingsRequestDTO(this, userId);
		}

		public static void __hx_ctor_pf_data_dto_GetPlayerSettingsRequestDTO(global::lorvinor.data.dto.GetPlayerSettingsRequestDTO __temp_me586, double userId) {
			__temp_me586.userId = userId;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.GetPlayerSettingsRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// Only arr[0] is read; any further entries are ignored.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.GetPlayerSettingsRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ));
		}

		/// <summary>
		/// Kept as a double, so whole values are exact only up to 2^53.
		/// </summary>
		public double userId;

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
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

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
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

		/// <summary>
		/// Adds userId, then the base class's names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			base.__hx_getFields(baseArr);
		}

	}
}
