/*
 * Holds the user id sent with a leagues info request. The __hx_* overrides let the Haxe runtime
 * construct it from arguments and read or write userId by its hash. Without mapper hooks, it is
 * set only by its constructor or by a dynamic write.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Query of the leagues info request.
	/// </summary>
	public class GetLeaguesInfoRequestDTO : global::haxe.lang.HxObject {
		public GetLeaguesInfoRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// userId as a double keeps whole ids exact only up to 2^53.
		/// </summary>
		public GetLeaguesInfoRequestDTO(double userId) {
			global::lorvinor.data.dto.GetLeaguesInfoRequestDTO.__hx_ctor_pf_data_dto_GetLeaguesInfoRequestDTO(this, userId);
		}

		public static void __hx_ctor_pf_data_dto_GetLeaguesInfoRequestDTO(global::lorvinor.data.dto.GetLeaguesInfoRequestDTO __temp_me972, double userId) {
			__temp_me972.userId = userId;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.GetLeaguesInfoRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.GetLeaguesInfoRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ));
		}

		public double userId;

		/// <summary>
		/// Returns the value as given, not the converted double; unmatched hashes go to HxObject.
		/// </summary>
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

		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			base.__hx_getFields(baseArr);
		}

	}
}
