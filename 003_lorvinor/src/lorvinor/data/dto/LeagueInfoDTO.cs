/*
 * Builds one league record from a server reply: its id, name, picture, player count, global prize
 * pool and a list of benefits. __mapFrom checks each reply key in turn and copies only those
 * present, converting numbers with the runtime helpers. The Benefits array is rebuilt entry by
 * entry, and each non-null entry is mapped by a new KeyFloatValuePairDTO. The reflection overrides
 * expose the six fields and the two mapping methods by hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// One league: its id, name, picture, player count, global prize pool and benefits.
	/// </summary>
	public class LeagueInfoDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		public LeagueInfoDTO(global::haxe.lang.EmptyObject empty) {
		}

		public LeagueInfoDTO() {
			global::lorvinor.data.dto.LeagueInfoDTO.__hx_ctor_pf_data_dto_LeagueInfoDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_LeagueInfoDTO(global::lorvinor.data.dto.LeagueInfoDTO __temp_me554) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.LeagueInfoDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.LeagueInfoDTO();
		}

		/// <summary>
		/// Filled from the reply's Id key through toInt, so the reply's number ends up as an int.
		/// </summary>
		public int id;

		public string name;

		public string userPhoto;

		/// <summary>
		/// An int, unlike globalPrizePool, which is kept as a double so it can hold fractions.
		/// </summary>
		public int playersAmount;

		public double globalPrizePool;

		/// <summary>
		/// Holds KeyFloatValuePairDTO objects or nulls as plain objects; readers must cast each
		/// entry.
		/// </summary>
		public global::Array<object> benefits;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			// Every key below is optional; a reply with only Name changes name and leaves the
			// other five fields as they were.
			if (global::Reflect.hasField(__data, "Id")) {
				this.id = ((int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Id", 16379, false))) );
			}

			if (global::Reflect.hasField(__data, "Name")) {
				this.name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Name", 869834347, false));
			}

			if (global::Reflect.hasField(__data, "UserPhoto")) {
				this.userPhoto = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "UserPhoto", 228152903, false));
			}

			// The reply key is PlayersAmount, and it is converted to an int like Id.
			if (global::Reflect.hasField(__data, "PlayersAmount")) {
				this.playersAmount = ((int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "PlayersAmount", 701751626, false))) );
			}

			if (global::Reflect.hasField(__data, "GlobalPrizePool")) {
				this.globalPrizePool = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "GlobalPrizePool", 1724232331, false))) );
			}

			// Benefits must be a runtime Array if present; another type throws on the cast.
			if (global::Reflect.hasField(__data, "Benefits")) {
				global::Array data = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Benefits", 225403740, false)) );
				// A present but null Benefits sets the field to null rather than to an empty list.
				if (data != null) {
					// A new list every time, so entries from an earlier mapping never carry over.
					this.benefits = new global::Array<object>(new object[]{});
					int _g = 0;
					// The length is read again on each pass through getField_f; an empty array
					// gives an empty, non-null list.
					while (_g < ((int) (global::haxe.lang.Runtime.getField_f(data, "length", 520590566, true)) )) {
						object fieldData = data[_g];
						_g = _g + 1;
						// A null entry stays null and is still pushed, so positions line up with
						// the reply: [{Key, Value}, null] gives a list of two, the second null.
						KeyFloatValuePairDTO child = default(KeyFloatValuePairDTO);
						if (fieldData != null) {
							child = new KeyFloatValuePairDTO();
							child.__mapFrom(__context, fieldData);
						}
						// Entries are added in reply order.
						this.benefits.push(child);
					}
				}
				else {
					// Kept apart from the empty list case: null means the reply sent null, not
					// zero benefits.
					this.benefits = null;
				}
			}

		}

		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		/// <summary>
		/// Numbers are converted on set, so setting id to 7.0 stores 7 as an int.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 23515:
				{
					this.id = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}

				case 1224700491:
				{
					this.name = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 1808168551:
				{
					this.userPhoto = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 1642303850:
				{
					this.playersAmount = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}

				case 104442539:
				{
					this.globalPrizePool = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 868067132:
				{
					// The value must be a runtime Array or null; it is cast to an object array
					// without checking its entries.
					this.benefits = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		/// <summary>
		/// Mapping method hashes give closures; field hashes give the current values, with numbers
		/// boxed.
		/// </summary>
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

				case 23515:
				{
					return this.id;
				}

				case 1224700491:
				{
					return this.name;
				}

				case 1808168551:
				{
					return this.userPhoto;
				}

				case 1642303850:
				{
					return this.playersAmount;
				}

				case 104442539:
				{
					return this.globalPrizePool;
				}

				case 868067132:
				{
					return this.benefits;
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
		/// The six names match the declared field order, followed by the base's names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("id");
			baseArr.push("name");
			baseArr.push("userPhoto");
			baseArr.push("playersAmount");
			baseArr.push("globalPrizePool");
			baseArr.push("benefits");
			base.__hx_getFields(baseArr);
		}

	}
}
