/*
 * Holds the user and table ids sent when leaving a table, as doubles. It is a request body only,
 * with no mapping from a reply. The constructor fills both fields through a static helper, and the
 * runtime can also build it from a positional array or reach each field by hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Body of the leave table request.
	/// </summary>
	public class LeaveGameRequestDTO : global::haxe.lang.HxObject {
		public LeaveGameRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// Takes the same two ids as JoinGameRequestDTO, minus the buy-in.
		/// </summary>
		public LeaveGameRequestDTO(double userId, double pokerGameId) {
			global::lorvinor.data.dto.LeaveGameRequestDTO.__hx_ctor_pf_data_dto_LeaveGameRequestDTO(this, userId, pokerGameId);
		}

		/// <summary>
		/// Stores both ids as given, with no check for zero or negative values.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_LeaveGameRequestDTO(global::lorvinor.data.dto.LeaveGameRequestDTO __temp_me337, double userId, double pokerGameId) {
			__temp_me337.userId = userId;
			__temp_me337.pokerGameId = pokerGameId;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.LeaveGameRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			// arr[0] becomes userId and arr[1] pokerGameId, each converted to a double.
			return new global::lorvinor.data.dto.LeaveGameRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1])) ));
		}

		public double userId;

		public double pokerGameId;

		/// <summary>
		/// Uses the same hashes for userId and pokerGameId as the join body; values are converted
		/// to double before being stored.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 126073414:
				{
					this.pokerGameId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		/// <summary>
		/// An unknown hash goes to the base along with the throwErrors and isCheck flags.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					return this.userId;
				}

				case 126073414:
				{
					return this.pokerGameId;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Adds userId and pokerGameId before the base's names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("pokerGameId");
			base.__hx_getFields(baseArr);
		}

	}
}
