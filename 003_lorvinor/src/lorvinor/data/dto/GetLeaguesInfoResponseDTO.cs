/*
 * Holds the leagues reply and fills itself from a loosely typed reply object. __mapFrom reads the
 * capitalized keys "Leagues" and "TotalPlayersAmount". It builds one LeagueInfoDTO per list entry
 * by calling that child's own __mapFrom with the same mapper. The __hx_ methods let the haxe
 * runtime read and write the fields, and call the two mapping methods, by hash, so code that holds
 * the object only dynamically can still fill and read it.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// All leagues with their sizes and prizes, and the number of players over all of them.
	/// </summary>
	public class GetLeaguesInfoResponseDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		/// <summary>
		/// Builds an instance without running the constructor body; __hx_createEmpty goes through
		/// here.
		/// </summary>
		public GetLeaguesInfoResponseDTO(global::haxe.lang.EmptyObject empty) {
		}

		public GetLeaguesInfoResponseDTO() {
			global::lorvinor.data.dto.GetLeaguesInfoResponseDTO.__hx_ctor_pf_data_dto_GetLeaguesInfoResponseDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_GetLeaguesInfoResponseDTO(global::lorvinor.data.dto.GetLeaguesInfoResponseDTO __temp_me514) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.GetLeaguesInfoResponseDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// The argument array is ignored because the constructor takes no values.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.GetLeaguesInfoResponseDTO();
		}

		/// <summary>
		/// Holds LeagueInfoDTO items or nulls, in the reply's order.
		/// </summary>
		public global::Array<object> leagues;

		public int totalPlayersAmount;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "Leagues")) {
				global::Array data = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Leagues", 1488392644, false)) );
				// A "Leagues" key that is present but null clears the list, while an absent key
				// keeps whatever list was there.
				if (data != null) {
					// A fresh list replaces any earlier one, so mapping a second reply does not
					// append to the first reply's entries.
					this.leagues = new global::Array<object>(new object[]{});
					int _g = 0;
					while (_g < ((int) (global::haxe.lang.Runtime.getField_f(data, "length", 520590566, true)) )) {
						object fieldData = data[_g];
						_g = _g + 1;
						// A null entry stays null at its index so positions match the reply; for
						// example, [a, null, b] gives three items with the middle one null.
						LeagueInfoDTO child = default(LeagueInfoDTO);
						if (fieldData != null) {
							child = new LeagueInfoDTO();
							child.__mapFrom(__context, fieldData);
						}
						this.leagues.push(child);
					}
				}
				else {
					this.leagues = null;
				}
			}

			if (global::Reflect.hasField(__data, "TotalPlayersAmount")) {
				this.totalPlayersAmount = ((int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "TotalPlayersAmount", 1352640294, false))) );
			}

		}

		/// <summary>
		/// Empty; all filling happens in __mapFrom.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 191228388:
				{
					// Casts the untyped array to Array<object>; the items are not turned into
					// LeagueInfoDTO here.
					this.leagues = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}

				case 488473350:
				{
					this.totalPlayersAmount = ((int) (global::haxe.lang.Runtime.toInt(value)) );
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
					// Returns a closure bound to this instance so the mapping method can be called
					// through a dynamic reference.
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}

				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}

				case 191228388:
				{
					return this.leagues;
				}

				case 488473350:
				{
					return this.totalPlayersAmount;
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
					// Takes the mapper from dynargs[0] and the data from dynargs[1]; after either
					// void call the method returns null.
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
			return null;
		}

		/// <summary>
		/// Pushes this class's field names first, then lets the base class add its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("leagues");
			baseArr.push("totalPlayersAmount");
			base.__hx_getFields(baseArr);
		}

	}
}
