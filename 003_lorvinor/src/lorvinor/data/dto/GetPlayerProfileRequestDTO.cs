/*
 * Carries the two ids of the profile query and exposes them to the haxe runtime by hash for
 * reading, writing and listing. Nothing fills it from a reply; callers build it with both ids and
 * read it back.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Query of the player profile request: who asks and whose profile.
	/// </summary>
	public class GetPlayerProfileRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves both ids at 0; __hx_createEmpty goes through here.
		/// </summary>
		public GetPlayerProfileRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		public GetPlayerProfileRequestDTO(double userId, double playerId) {
			global::lorvinor.data.dto.GetPlayerProfileRequestDTO.__hx_ctor_pf_data_dto_GetPlayerProfileRequestDTO(this, userId, playerId);
		}

		public static void __hx_ctor_pf_data_dto_GetPlayerProfileRequestDTO(global::lorvinor.data.dto.GetPlayerProfileRequestDTO __temp_me754, double userId, double playerId) {
			__temp_me754.userId = userId;
			__temp_me754.playerId = playerId;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.GetPlayerProfileRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// The order must match the constructor: arr[0] is userId and arr[1] is playerId.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.GetPlayerProfileRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1])) ));
		}

		/// <summary>
		/// Both ids are doubles, so whole values are exact only up to 2^53.
		/// </summary>
		public double userId;

		public double playerId;

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 1213433244:
				{
					this.playerId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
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

				case 1213433244:
				{
					return this.playerId;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Own names first, then the base class's.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("playerId");
			base.__hx_getFields(baseArr);
		}

	}
}
