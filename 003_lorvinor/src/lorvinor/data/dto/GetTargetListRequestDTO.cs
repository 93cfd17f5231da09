/*
 * Carries the target list query: two doubles and two flags. The haxe runtime reads, writes and
 * lists these fields by hash; nothing fills the object from a reply.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Query of the target list request; isFtue asks for the tutorial's list.
	/// </summary>
	public class GetTargetListRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves the numbers at 0 and both flags false; __hx_createEmpty goes through here.
		/// </summary>
		public GetTargetListRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		public GetTargetListRequestDTO(double userId, double version, bool isFtue, bool isRefresh) {
			global::lorvinor.data.dto.GetTargetListRequestDTO.__hx_ctor_pf_data_dto_GetTargetListRequestDTO(this, userId, version, isFtue, isRefresh);
		}

		public static void __hx_ctor_pf_data_dto_GetTargetListRequestDTO(global::lorvinor.data.dto.GetTargetListRequestDTO __temp_me445, double userId, double version, bool isFtue, bool isRefresh) {
			__temp_me445.userId = userId;
			__temp_me445.version = version;
			__temp_me445.isFtue = isFtue;
			__temp_me445.isRefresh = isRefresh;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.GetTargetListRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.GetTargetListRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1])) ), global::haxe.lang.Runtime.toBool(arr[2]), global::haxe.lang.Runtime.toBool(arr[3]));
		}

		public double userId;

		/// <summary>
		/// A double here, while the lobby query keeps its version as a string.
		/// </summary>
		public double version;

		public bool isFtue;

		/// <summary>
		/// Sent independently of isFtue, so all four flag combinations can be built.
		/// </summary>
		public bool isRefresh;

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 2096228120:
				{
					this.version = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 1630204968:
				{
					this.isFtue = global::haxe.lang.Runtime.toBool(value);
					return value;
				}

				case 1897879313:
				{
					this.isRefresh = global::haxe.lang.Runtime.toBool(value);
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

				case 1630204968:
				{
					return this.isFtue;
				}

				case 1897879313:
				{
					return this.isRefresh;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Adds the four names in declaration order, then the base class's.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("version");
			baseArr.push("isFtue");
			baseArr.push("isRefresh");
			base.__hx_getFields(baseArr);
		}

	}
}
