/*
 * Builds the lobby screen's data from a server reply: the player, the rooms, the division
 * standing, the league players and server popups. __mapFrom checks five keys one after another; a
 * single nested object is mapped into a new PlayerDTO or DivisionInfoDTO, and each array is
 * rebuilt with a new child DTO per non-null entry. Keys missing from the reply leave their fields
 * unchanged, so one object can take partial updates. The hash overrides let the runtime read or
 * set the five fields and reach the mapping methods.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Lobby answer: the player's data, the rooms with their tables, the league standing and the popups the server wants shown.
	/// </summary>
	public class LobbyDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		public LobbyDTO(global::haxe.lang.EmptyObject empty) {
		}

		public LobbyDTO() {
			global::lorvinor.data.dto.LobbyDTO.__hx_ctor_pf_data_dto_LobbyDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_LobbyDTO(global::lorvinor.data.dto.LobbyDTO __temp_me953) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.LobbyDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.LobbyDTO();
		}

		/// <summary>
		/// Null until a reply with a non-null Player key is mapped.
		/// </summary>
		public PlayerDTO player;

		/// <summary>
		/// Holds LobbyRoomDTO objects or nulls as plain objects; readers cast each entry.
		/// </summary>
		public global::Array<object> rooms;

		/// <summary>
		/// Filled from the reply key Di.
		/// </summary>
		public global::lorvinor.data.dto.division.DivisionInfoDTO divisionInfo;

		/// <summary>
		/// Filled from the reply key Lp; entries are LeaguePlayerDTO objects or nulls.
		/// </summary>
		public global::Array<object> leaguePlayers;

		/// <summary>
		/// Filled from the reply key Pops; entries are ServerPopupDTO objects or nulls.
		/// </summary>
		public global::Array<object> popups;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			// The five checks don't depend on each other, so a reply carrying only Pops replaces
			// popups and keeps the old player, rooms and standing.
			if (global::Reflect.hasField(__data, "Player")) {
				object fieldData = global::haxe.lang.Runtime.getField(__data, "Player", 1817010049, false);
				// A present but null Player clears the field; otherwise a new PlayerDTO replaces
				// the old one.
				if (fieldData != null) {
					this.player = new PlayerDTO();
					this.player.__mapFrom(__context, fieldData);
				}
				else {
					this.player = null;
				}
			}

			// Rooms must be a runtime Array if present, or the cast throws.
			if (global::Reflect.hasField(__data, "Rooms")) {
				global::Array data = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Rooms", 9361880, false)) );
				// A new list each time; a null Rooms gives a null field, while an empty array
				// gives an empty list.
				if (data != null) {
					this.rooms = new global::Array<object>(new object[]{});
					int _g = 0;
					// The length is read again on each pass, and entries are taken in reply order.
					while (_g < ((int) (global::haxe.lang.Runtime.getField_f(data, "length", 520590566, true)) )) {
						object fieldData = data[_g];
						_g = _g + 1;
						// A null entry is pushed as null, so [room, null, room] gives three
						// entries with a null in the middle.
						LobbyRoomDTO child = default(LobbyRoomDTO);
						if (fieldData != null) {
							child = new LobbyRoomDTO();
							child.__mapFrom(__context, fieldData);
						}
						this.rooms.push(child);
					}
				}
				else {
					this.rooms = null;
				}
			}

			// Same rule as Player: present and null clears divisionInfo, present and non-null
			// builds a new DivisionInfoDTO.
			if (global::Reflect.hasField(__data, "Di")) {
				object fieldData = global::haxe.lang.Runtime.getField(__data, "Di", 15269, false);
				if (fieldData != null) {
					this.divisionInfo = new global::lorvinor.data.dto.division.DivisionInfoDTO();
					this.divisionInfo.__mapFrom(__context, fieldData);
				}
				else {
					this.divisionInfo = null;
				}
			}

			// Lp is handled like Rooms, with LeaguePlayerDTO children.
			if (global::Reflect.hasField(__data, "Lp")) {
				global::Array data = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Lp", 17060, false)) );
				if (data != null) {
					this.leaguePlayers = new global::Array<object>(new object[]{});
					int _g = 0;
					while (_g < ((int) (global::haxe.lang.Runtime.getField_f(data, "length", 520590566, true)) )) {
						object fieldData = data[_g];
						_g = _g + 1;
						// The child type comes from the division namespace, like DivisionInfoDTO.
						lorvinor.data.dto.division.LeaguePlayerDTO child = default(lorvinor.data.dto.division.LeaguePlayerDTO);
						if (fieldData != null) {
							child = new lorvinor.data.dto.division.LeaguePlayerDTO();
							child.__mapFrom(__context, fieldData);
						}
						this.leaguePlayers.push(child);
					}
				}
				else {
					this.leaguePlayers = null;
				}
			}

			// Pops is the last key read; it is handled like Rooms, with ServerPopupDTO children.
			if (global::Reflect.hasField(__data, "Pops")) {
				global::Array data = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Pops", 892710370, false)) );
				if (data != null) {
					this.popups = new global::Array<object>(new object[]{});
					int _g = 0;
					while (_g < ((int) (global::haxe.lang.Runtime.getField_f(data, "length", 520590566, true)) )) {
						object fieldData = data[_g];
						_g = _g + 1;
						ServerPopupDTO child = default(ServerPopupDTO);
						if (fieldData != null) {
							child = new ServerPopupDTO();
							child.__mapFrom(__context, fieldData);
						}
						this.popups.push(child);
					}
				}
				else {
					this.popups = null;
				}
			}

		}

		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 934865761:
				{
					this.player = ((PlayerDTO) (value) );
					return value;
				}

				case 1835100664:
				{
					// Array values are cast without checking their entries' types.
					this.rooms = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}

				case 1502895163:
				{
					// A plain cast: a non-null value of another type throws InvalidCastException.
					this.divisionInfo = ((global::lorvinor.data.dto.division.DivisionInfoDTO) (value) );
					return value;
				}

				case 1620723203:
				{
					this.leaguePlayers = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}

				case 2077482183:
				{
					this.popups = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		/// <summary>
		/// Mapping method hashes return new closures bound to this object; field hashes return the
		/// current references, not copies.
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

				case 934865761:
				{
					return this.player;
				}

				case 1835100664:
				{
					return this.rooms;
				}

				case 1502895163:
				{
					return this.divisionInfo;
				}

				case 1620723203:
				{
					return this.leaguePlayers;
				}

				case 2077482183:
				{
					return this.popups;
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
		/// Names go in declared order, player through popups, then the base's names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("player");
			baseArr.push("rooms");
			baseArr.push("divisionInfo");
			baseArr.push("leaguePlayers");
			baseArr.push("popups");
			base.__hx_getFields(baseArr);
		}

	}
}
