/*
 * Holds the reply to a game registration as a single PokerRoundInfoDTO. A DataMapper fills it
 * through __mapFrom, which reads the reply's "PokerRound" object into a new PokerRoundInfoDTO
 * using the same context. RegisterLiveGameResponseDTO derives from this class and adds only its
 * own creation hooks, so any change to this mapping also changes how online registration replies
 * are read.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Answer to registering for a game: the first round of the new table.
	/// </summary>
	public class RegisterGameResponseDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		/// <summary>
		/// Skips the initializing constructor and is reached through __hx_createEmpty.
		/// </summary>
		public RegisterGameResponseDTO(global::haxe.lang.EmptyObject empty) {
		}

		public RegisterGameResponseDTO() {
			global::lorvinor.data.dto.RegisterGameResponseDTO.__hx_ctor_pf_data_dto_RegisterGameResponseDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_RegisterGameResponseDTO(global::lorvinor.data.dto.RegisterGameResponseDTO __temp_me993) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.RegisterGameResponseDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.RegisterGameResponseDTO();
		}

		/// <summary>
		/// Null when the reply holds "PokerRound": null. It is left untouched when the key is
		/// absent, so a reused instance can keep an older round.
		/// </summary>
		public PokerRoundInfoDTO pokerRound;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "PokerRound")) {
				object fieldData = global::haxe.lang.Runtime.getField(__data, "PokerRound", 1933710517, false);
				if (fieldData != null) {
					// Built fresh each time, so fields missing from the nested reply keep
					// PokerRoundInfoDTO's defaults and not values from an earlier round.
					this.pokerRound = new PokerRoundInfoDTO();
					this.pokerRound.__mapFrom(__context, fieldData);
				}
				else {
					this.pokerRound = null;
				}
			}

		}

		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 2089881749:
				{
					// A direct cast, not a conversion: a value of any other non-null type throws
					// InvalidCastException.
					this.pokerRound = ((PokerRoundInfoDTO) (value) );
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
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}

				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}

				case 2089881749:
				{
					return this.pokerRound;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 662047574:
				{
					// The runtime passes the DataMapper in dynargs[0] and the raw reply in
					// dynargs[1]. A wrong type in the first slot fails the cast.
					this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					break;
				}

				case 705473286:
				{
					this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					break;
				}

				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
			}
			// Reached only after one of the two mapping calls, neither of which returns a value.
			return null;
		}

		/// <summary>
		/// The subclass adds no fields, so this list also serves RegisterLiveGameResponseDTO.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("pokerRound");
			base.__hx_getFields(baseArr);
		}

	}
}
