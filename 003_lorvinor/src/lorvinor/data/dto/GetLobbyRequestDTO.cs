/*
 * Carries the three values of the lobby query and exposes them to the haxe runtime by hash for
 * reading, writing and listing. It has no mapping method, so it is only built and read, never
 * filled from a reply.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Query of the lobby request; the field names are the query keys.
	/// </summary>
	public class GetLobbyRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves every field at its default, 0 or null; __hx_createEmpty goes through here.
		/// </summary>
		public GetLobbyRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		public GetLobbyRequestDTO(double userId, string version, string mverId) {
			global::lorvinor.data.dto.GetLobbyRequestDTO.__hx_ctor_pf_data_dto_GetLobbyRequestDTO(this, userId, version, mverId);
		}

		/// <summary>
		/// Static constructor body: stores each argument unchanged.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_GetLobbyRequestDTO(global::lorvinor.data.dto.GetLobbyRequestDTO __temp_me88, double userId, string version, string mverId) {
			__temp_me88.userId = userId;
			__temp_me88.version = version;
			__temp_me88.mverId = mverId;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.GetLobbyRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// Converts arr[0], arr[1] and arr[2] into userId, version and mverId, in that order, so
		/// the array must follow the constructor's order.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.GetLobbyRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), global::haxe.lang.Runtime.toString(arr[1]), global::haxe.lang.Runtime.toString(arr[2]));
		}

		/// <summary>
		/// Kept as a double, so whole numbers are exact only up to 2^53.
		/// </summary>
		public double userId;

		public string version;

		public string mverId;

		/// <summary>
		/// Converts the incoming value to the field's type but returns the value unconverted; any
		/// hash not listed falls through to the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 2096228120:
				{
					this.version = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 1229460881:
				{
					this.mverId = global::haxe.lang.Runtime.toString(value);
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

				case 1229460881:
				{
					return this.mverId;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Lists the names in declaration order, then adds the base class's names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("version");
			baseArr.push("mverId");
			base.__hx_getFields(baseArr);
		}

	}
}
