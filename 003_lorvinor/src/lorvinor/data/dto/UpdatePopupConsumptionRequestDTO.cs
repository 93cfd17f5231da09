/*
 * Carries the user id and a version string, as sent to record that a popup was consumed. The
 * constructor sets both values. __hx_create converts array slot 0 to a double and slot 1 to a
 * string, in that order. The __hx_ overrides expose the two fields to runtime reflection.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Body of the popup consumption update.
	/// </summary>
	public class UpdatePopupConsumptionRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves userId at 0 and version at null.
		/// </summary>
		public UpdatePopupConsumptionRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// The argument order is userId, then version, and __hx_create follows it.
		/// </summary>
		public UpdatePopupConsumptionRequestDTO(double userId, string version) {
			global::lorvinor.data.dto.UpdatePopupConsumptionRequestDTO.__hx_ctor_pf_data_dto_UpdatePopupConsumptionRequestDTO(this, userId, version);
		}

		public static void __hx_ctor_pf_data_dto_UpdatePopupConsumptionRequestDTO(global::lorvinor.data.dto.UpdatePopupConsumptionRequestDTO __temp_me520, double userId, string version) {
			__temp_me520.userId = userId;
			__temp_me520.version = version;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.UpdatePopupConsumptionRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			// The array [7, "abc"] gives userId 7 and version "abc".
			return new global::lorvinor.data.dto.UpdatePopupConsumptionRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), global::haxe.lang.Runtime.toString(arr[1]));
		}

		public double userId;

		public string version;

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 2096228120:
				{
					// Converted with Runtime.toString, so any value the runtime supplies ends up
					// stored as a string.
					this.version = global::haxe.lang.Runtime.toString(value);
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

				case 2096228120:
				{
					return this.version;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Names are listed in declaration order before the base ones.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("version");
			base.__hx_getFields(baseArr);
		}

	}
}
