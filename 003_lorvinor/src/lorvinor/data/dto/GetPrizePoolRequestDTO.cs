/*
 * Carries the prize pool query with three fields of three different types. The haxe runtime reads,
 * writes and lists them by hash, converting each value to its field's type on the way in.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Query of the prize pool request for one sub-league and league end.
	/// </summary>
	public class GetPrizePoolRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves the fields at 0, 0 and null; __hx_createEmpty goes through here.
		/// </summary>
		public GetPrizePoolRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		public GetPrizePoolRequestDTO(int leagueNumber, double subLeagueId, string leagueEndTime) {
			global::lorvinor.data.dto.GetPrizePoolRequestDTO.__hx_ctor_pf_data_dto_GetPrizePoolRequestDTO(this, leagueNumber, subLeagueId, leagueEndTime);
		}

		public static void __hx_ctor_pf_data_dto_GetPrizePoolRequestDTO(global::lorvinor.data.dto.GetPrizePoolRequestDTO __temp_me416, int leagueNumber, double subLeagueId, string leagueEndTime) {
			__temp_me416.leagueNumber = leagueNumber;
			__temp_me416.subLeagueId = subLeagueId;
			__temp_me416.leagueEndTime = leagueEndTime;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.GetPrizePoolRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.GetPrizePoolRequestDTO(((int) (global::haxe.lang.Runtime.toInt(arr[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1])) ), global::haxe.lang.Runtime.toString(arr[2]));
		}

		/// <summary>
		/// An int, unlike subLeagueId, which is a double.
		/// </summary>
		public int leagueNumber;

		public double subLeagueId;

		/// <summary>
		/// Held as a string; the class does not parse or check its format.
		/// </summary>
		public string leagueEndTime;

		/// <summary>
		/// Each case converts to its field's type and returns the value unconverted; unknown hashes
		/// go to the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 837826520:
				{
					this.leagueNumber = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}

				case 1305837322:
				{
					this.subLeagueId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 94814617:
				{
					this.leagueEndTime = global::haxe.lang.Runtime.toString(value);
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
				case 837826520:
				{
					return this.leagueNumber;
				}

				case 1305837322:
				{
					return this.subLeagueId;
				}

				case 94814617:
				{
					return this.leagueEndTime;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Lists the names in declaration order, then the base class's.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("leagueNumber");
			baseArr.push("subLeagueId");
			baseArr.push("leagueEndTime");
			base.__hx_getFields(baseArr);
		}

	}
}
