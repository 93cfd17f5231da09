/*
 * Holds the user, the table and the buy-in sent when joining a table, with all three kept as
 * doubles. Like the other request bodies here it has no mapping from a reply. A constructor fills
 * the fields through a static helper, and the runtime can also build it from a positional array or
 * read and write fields by hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Body of the join table request: the table and the chips brought to it.
	/// </summary>
	public class JoinGameRequestDTO : global::haxe.lang.HxObject {
		public JoinGameRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// All three ids and amounts are doubles, so a caller passing whole numbers gets them
		/// widened, for example pokerGameId 42 stored as 42.0.
		/// </summary>
		public JoinGameRequestDTO(double userId, double pokerGameId, double buyIn) {
			global::lorvinor.data.dto.JoinGameRequestDTO.__hx_ctor_pf_data_dto_JoinGameRequestDTO(this, userId, pokerGameId, buyIn);
		}

		/// <summary>
		/// Copies the three values straight into the fields with no range or sign check; a buyIn of
		/// 0 or below is stored as given.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_JoinGameRequestDTO(global::lorvinor.data.dto.JoinGameRequestDTO __temp_me892, double userId, double pokerGameId, double buyIn) {
			__temp_me892.userId = userId;
			__temp_me892.pokerGameId = pokerGameId;
			__temp_me892.buyIn = buyIn;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.JoinGameRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// Each of arr[0], arr[1], arr[2] is converted to a double in the order userId,
		/// pokerGameId, buyIn.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.JoinGameRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[2])) ));
		}

		public double userId;

		public double pokerGameId;

		public double buyIn;

		/// <summary>
		/// userId and pokerGameId use the same hashes here as in LeaveGameRequestDTO, so code
		/// setting them by hash works on both bodies.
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

				case 989257931:
				{
					this.buyIn = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		/// <summary>
		/// Returns the double boxed as an object; an unknown hash is passed to the base with
		/// throwErrors and isCheck unchanged.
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

				case 989257931:
				{
					return this.buyIn;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Adds userId, pokerGameId and buyIn ahead of whatever the base contributes.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("pokerGameId");
			baseArr.push("buyIn");
			base.__hx_getFields(baseArr);
		}

	}
}
