/*
 * Carries the three numbers sent to register for a game, each held as a double. The three-argument
 * constructor sets them in a fixed order. __hx_create builds the same object from a dynamic array
 * by converting each slot in that order. The __hx_ overrides expose the fields to runtime
 * reflection by name and hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Body of the game registration: the buy-in and the table asked for.
	/// </summary>
	public class RegisterGameRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Used only by __hx_createEmpty, so all three fields keep their default of 0.
		/// </summary>
		public RegisterGameRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// The argument order is userId, buyIn, pokerGameId, and __hx_create depends on the same
		/// order.
		/// </summary>
		public RegisterGameRequestDTO(double userId, double buyIn, double pokerGameId) {
			global::lorvinor.data.dto.RegisterGameRequestDTO.__hx_ctor_pf_data_dto_RegisterGameRequestDTO(this, userId, buyIn, pokerGameId);
		}

		public static void __hx_ctor_pf_data_dto_RegisterGameRequestDTO(global::lorvinor.data.dto.RegisterGameRequestDTO __temp_me605, double userId, double buyIn, double pokerGameId) {
			__temp_me605.userId = userId;
			__temp_me605.buyIn = buyIn;
			__temp_me605.pokerGameId = pokerGameId;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.RegisterGameRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.RegisterGameRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[2])) ));
		}

		public double userId;

		public double buyIn;

		public double pokerGameId;

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 989257931:
				{
					this.buyIn = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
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

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					return this.userId;
				}

				case 989257931:
				{
					return this.buyIn;
				}

				case 126073414:
				{
					return this.pokerGameId;
				}

				default:
				{
					// Unknown hashes fall through to HxObject's handling.
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Lists the fields in declaration order, ahead of the base fields.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("buyIn");
			baseArr.push("pokerGameId");
			base.__hx_getFields(baseArr);
		}

	}
}
