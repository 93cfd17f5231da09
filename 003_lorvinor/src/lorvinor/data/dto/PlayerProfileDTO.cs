/*
 * Holds a player's profile and fills it from a loosely typed data object through __mapFrom,
 * copying only the keys the source has, so a partial record updates just those fields. Eight
 * fields are read from short keys instead of their names: FlagImageUrl "Fu", LevelData "Xp",
 * EndedTournaments "At", PlayerStatisticList "Pm", CoverPhoto "Co", FacebookId "Fb", GameId "Gi"
 * and OnlineIndicator "Oi". The static __meta__ records those same pairs. Nested parts are handed
 * to PlayerExperienceDTO and PlayerStatisticDTO, each with its own __mapFrom. The __hx_ overrides
 * give the haxe runtime hash-keyed get, set, invoke and field listing, passing unknown hashes to
 * HxObject.
 */
namespace lorvinor.data.dto {
	/// <summary>
	/// Implements IMappedData; all filling happens in __mapFrom, while __resolveFrom is empty.
	/// </summary>
	public class PlayerProfileDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		/// <summary>
		/// Used by __hx_createEmpty and skips the constructor helper.
		/// </summary>
		public PlayerProfileDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public PlayerProfileDTO() {
			global::lorvinor.data.dto.PlayerProfileDTO.__hx_ctor_pf_data_dto_PlayerProfileDTO(this);
		}
		
		/// <summary>
		/// Writes 0 and 0.0, the values these fields already hold by C# default. The bypass
		/// constructor above therefore ends in the same state as the full one.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_PlayerProfileDTO(global::lorvinor.data.dto.PlayerProfileDTO __temp_me291) {
			__temp_me291.OnlineIndicator = 0;
			__temp_me291.GameId = 0.0;
		}
		
		public static object __hx_createEmpty() {
			return new global::lorvinor.data.dto.PlayerProfileDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		/// <summary>
		/// The arr argument is ignored and the full constructor runs.
		/// </summary>
		public static object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.PlayerProfileDTO();
		}
		
		public static object __meta__;
		/// <summary>
		/// Builds __meta__ with an inner object keyed by field hashes: 93194381 is GameId,
		/// 436570542 LevelData, 707938224 EndedTournaments, 773673869 PlayerStatisticList,
		/// 1785949409 FacebookId, 1903374016 FlagImageUrl, 2001547420 OnlineIndicator and
		/// 2033366555 CoverPhoto, matching the switches below. Each key holds a one-item array with
		/// that field's short source key. The keys are in ascending order and the values array is
		/// arranged to match, so its entries run Gi, Xp, At, Pm, Fb, Fu, Oi, Co; a new entry must
		/// keep key and value at the same position.
		/// </summary>
		static PlayerProfileDTO() {
			object __temp_pf_data_dto_PlayerProfileDTO_19__3__temp_stmt85 = null;
			object __temp_pf_data_dto_PlayerProfileDTO_22__4__temp_odecl136 = ((object) (new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Fu"})}, new int[0], new double[]{}) )) ;
			object __temp_pf_data_dto_PlayerProfileDTO_23__5__temp_odecl137 = ((object) (new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Xp"})}, new int[0], new double[]{}) )) ;
			object __temp_pf_data_dto_PlayerProfileDTO_24__6__temp_odecl138 = ((object) (new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"At"})}, new int[0], new double[]{}) )) ;
			object __temp_pf_data_dto_PlayerProfileDTO_25__7__temp_odecl139 = ((object) (new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Pm"})}, new int[0], new double[]{}) )) ;
			object __temp_pf_data_dto_PlayerProfileDTO_26__8__temp_odecl140 = ((object) (new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Co"})}, new int[0], new double[]{}) )) ;
			object __temp_pf_data_dto_PlayerProfileDTO_27__9__temp_odecl141 = ((object) (new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Fb"})}, new int[0], new double[]{}) )) ;
			object __temp_pf_data_dto_PlayerProfileDTO_28__10__temp_odecl142 = ((object) (new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Gi"})}, new int[0], new double[]{}) )) ;
			object __temp_pf_data_dto_PlayerProfileDTO_29__11__temp_odecl143 = ((object) (new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Oi"})}, new int[0], new double[]{}) )) ;
			__temp_pf_data_dto_PlayerProfileDTO_19__3__temp_stmt85 = ((object) (new global::haxe.lang.DynamicObject(new int[]{93194381, 436570542, 707938224, 773673869, 1785949409, 1903374016, 2001547420, 2033366555}, new object[]{__temp_pf_data_dto_PlayerProfileDTO_28__10__temp_odecl142, __temp_pf_data_dto_PlayerProfileDTO_23__5__temp_odecl137, __temp_pf_data_dto_PlayerProfileDTO_24__6__temp_odecl138, __temp_pf_data_dto_PlayerProfileDTO_25__7__temp_odecl139, __temp_pf_data_dto_PlayerProfileDTO_27__9__temp_odecl141, __temp_pf_data_dto_PlayerProfileDTO_22__4__temp_odecl136, __temp_pf_data_dto_PlayerProfileDTO_29__11__temp_odecl143, __temp_pf_data_dto_PlayerProfileDTO_26__8__temp_odecl140}, new int[0], new double[]{}) )) ;
			global::lorvinor.data.dto.PlayerProfileDTO.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{__temp_pf_data_dto_PlayerProfileDTO_19__3__temp_stmt85}, new int[0], new double[]{}) )) ;
		}
		
		public string DisplayName;
		
		public string FirstName;
		
		public string ImageUrl;
		
		public string OriginalImageUrl;
		
		public double Id;
		
		/// <summary>
		/// Filled from the source key "At", not from "EndedTournaments".
		/// </summary>
		public int EndedTournaments;
		
		/// <summary>
		/// Filled from the source key "Fu".
		/// </summary>
		public string FlagImageUrl;
		
		public double AvailableChips;
		
		public double InCashChips;
		
		public int NumberOfBadges;
		
		public int NumberOfGames;
		
		public int NumberOfFriends;
		
		public double TotalChips;
		
		public double SendChips;
		
		public bool IsMyProfile;
		
		/// <summary>
		/// Filled from the source key "Xp"; when the key carries an object, __mapFrom updates an
		/// existing instance in place.
		/// </summary>
		public global::lorvinor.data.dto.PlayerExperienceDTO LevelData;
		
		public int RelationStatus;
		
		/// <summary>
		/// Filled from key "Pm" with PlayerStatisticDTO items, or null entries where the source
		/// item was null. The element type is object, so readers must cast.
		/// </summary>
		public global::Array<object> PlayerStatisticList;
		
		public int TournamentWon;
		
		/// <summary>
		/// Filled from key "Co".
		/// </summary>
		public string CoverPhoto;
		
		/// <summary>
		/// Filled from key "Fb" and kept as a string.
		/// </summary>
		public string FacebookId;
		
		/// <summary>
		/// Filled from key "Gi" as a double.
		/// </summary>
		public double GameId;
		
		/// <summary>
		/// Filled from key "Oi" as an int.
		/// </summary>
		public int OnlineIndicator;
		
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "Id")) {
				this.Id = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Id", 16379, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "DisplayName")) {
				this.DisplayName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "DisplayName", 354724237, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "FirstName")) {
				this.FirstName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "FirstName", 564186747, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "ImageUrl")) {
				this.ImageUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "ImageUrl", 1575832308, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "OriginalImageUrl")) {
				this.OriginalImageUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "OriginalImageUrl", 1216779365, false));
			}
			else {
			}
			// FlagImageUrl comes from "Fu"; a source carrying only "FlagImageUrl" leaves it
			// unchanged.
			if (global::Reflect.hasField(__data, "Fu")) {
				this.FlagImageUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Fu", 15727, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "AvailableChips")) {
				this.AvailableChips = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "AvailableChips", 296894142, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "InCashChips")) {
				this.InCashChips = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "InCashChips", 1558236335, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "NumberOfBadges")) {
				this.NumberOfBadges = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "NumberOfBadges", 172228720, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "NumberOfGames")) {
				this.NumberOfGames = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "NumberOfGames", 964200385, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "NumberOfFriends")) {
				this.NumberOfFriends = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "NumberOfFriends", 1129881557, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "TotalChips")) {
				this.TotalChips = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "TotalChips", 1124837091, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "SendChips")) {
				this.SendChips = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "SendChips", 670845599, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "IsMyProfile")) {
				this.IsMyProfile = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "IsMyProfile", 1559193011, false));
			}
			else {
			}
			// If "Xp" is present but null, levelData keeps its default and LevelData becomes null.
			// If it is non-null, the data is mapped into the current LevelData, or into a new
			// PlayerExperienceDTO when there is none, so code that already holds that instance
			// sees the update.
			if (global::Reflect.hasField(__data, "Xp")) {
				global::lorvinor.data.dto.PlayerExperienceDTO levelData = default(global::lorvinor.data.dto.PlayerExperienceDTO);
				if (global::haxe.lang.Runtime.getField(__data, "Xp", 19736, false) != null) {
					levelData = this.LevelData;
					if (levelData == null) {
						levelData = new global::lorvinor.data.dto.PlayerExperienceDTO();
					}
					levelData.__mapFrom(__context, global::haxe.lang.Runtime.getField(__data, "Xp", 19736, false));
				}
				this.LevelData = levelData;
			}
			else {
			}
			if (global::Reflect.hasField(__data, "RelationStatus")) {
				this.RelationStatus = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "RelationStatus", 2112510766, false));
			}
			else {
			}
			// EndedTournaments is read from "At" with toInt.
			if (global::Reflect.hasField(__data, "At")) {
				this.EndedTournaments = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "At", 14611, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "TournamentWon")) {
				this.TournamentWon = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "TournamentWon", 1971613389, false));
			}
			else {
			}
			// When "Pm" is present, the list is rebuilt from scratch rather than merged with the
			// old one; a null value fails the array test and clears the list to null.
			if (global::Reflect.hasField(__data, "Pm")) {
				global::Array statisticsData = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Pm", 17949, false)) );
				if (statisticsData is global::Array) {
					this.PlayerStatisticList = new global::Array<object>(new object[]{});
					{
						int _g1 = 0;
						int _g11 = ((int) (global::haxe.lang.Runtime.getField_f(statisticsData, "length", 520590566, true)) );
						while (((int) (_g1) ) < _g11) {
							object item = statisticsData[((int) (_g1) )];
							_g1++;
							global::lorvinor.data.dto.PlayerStatisticDTO statistic = default(global::lorvinor.data.dto.PlayerStatisticDTO);
							global::lorvinor.data.dto.PlayerStatisticDTO mapped = default(global::lorvinor.data.dto.PlayerStatisticDTO);
							// A null element stays null in the list. Every other element gets its
							// own new PlayerStatisticDTO, so statistic objects from an earlier
							// call are not reused, unlike LevelData. Example: source [a, null, b]
							// gives a list of three with null in the middle.
							if (item != null) {
								mapped = new global::lorvinor.data.dto.PlayerStatisticDTO();
							}
							else {
								mapped = default(global::lorvinor.data.dto.PlayerStatisticDTO);
							}
							if (mapped != null) {
								mapped.__mapFrom(__context, item);
							}
							statistic = mapped;
							this.PlayerStatisticList.push(statistic);
						}
					}
				}
				else {
					this.PlayerStatisticList = default(global::Array<object>);
				}
			}
			else {
			}
			if (global::Reflect.hasField(__data, "Co")) {
				this.CoverPhoto = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Co", 15052, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "Fb")) {
				this.FacebookId = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Fb", 15708, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "Gi")) {
				this.GameId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Gi", 15938, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "Oi")) {
				this.OnlineIndicator = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Oi", 17722, false));
			}
			else {
			}
		}
		
		
		/// <summary>
		/// Does nothing; it exists for IMappedData and can be reached through __hx_getField's
		/// closure or __hx_invokeField.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		/// <summary>
		/// Numeric write path for the 13 number fields. Int fields are truncated by the cast (2.8
		/// gives 2), doubles are stored as given, and the incoming double is returned. Strings,
		/// IsMyProfile, LevelData and the list are not listed and fall to the base class.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2001547420:
					{
						this.OnlineIndicator = ((int) (value) );
						return value;
					}
					
					
					case 93194381:
					{
						this.GameId = value;
						return value;
					}
					
					
					case 1971613389:
					{
						this.TournamentWon = ((int) (value) );
						return value;
					}
					
					
					case 707938224:
					{
						this.EndedTournaments = ((int) (value) );
						return value;
					}
					
					
					case 2112510766:
					{
						this.RelationStatus = ((int) (value) );
						return value;
					}
					
					
					case 670845599:
					{
						this.SendChips = value;
						return value;
					}
					
					
					case 1124837091:
					{
						this.TotalChips = value;
						return value;
					}
					
					
					case 1129881557:
					{
						this.NumberOfFriends = ((int) (value) );
						return value;
					}
					
					
					case 964200385:
					{
						this.NumberOfGames = ((int) (value) );
						return value;
					}
					
					
					case 172228720:
					{
						this.NumberOfBadges = ((int) (value) );
						return value;
					}
					
					
					case 1558236335:
					{
						this.InCashChips = value;
						return value;
					}
					
					
					case 296894142:
					{
						this.AvailableChips = value;
						return value;
					}
					
					
					case 16379:
					{
						this.Id = value;
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(@field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Boxed write path covering all 23 fields. Scalars convert through Runtime helpers,
		/// PlayerStatisticList is recast to Array&lt;object&gt; with __hx_cast, and LevelData takes
		/// a plain cast. The incoming value is returned, not the converted one.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2001547420:
					{
						this.OnlineIndicator = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 93194381:
					{
						this.GameId = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 1785949409:
					{
						this.FacebookId = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 2033366555:
					{
						this.CoverPhoto = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 773673869:
					{
						// The elements are not checked, so whatever the array holds is stored as
						// is; it is not rebuilt the way __mapFrom rebuilds it.
						this.PlayerStatisticList = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 1971613389:
					{
						this.TournamentWon = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 707938224:
					{
						this.EndedTournaments = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 2112510766:
					{
						this.RelationStatus = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 436570542:
					{
						this.LevelData = ((global::lorvinor.data.dto.PlayerExperienceDTO) (value) );
						return value;
					}
					
					
					case 1559193011:
					{
						this.IsMyProfile = global::haxe.lang.Runtime.toBool(value);
						return value;
					}
					
					
					case 670845599:
					{
						this.SendChips = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 1124837091:
					{
						this.TotalChips = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 1129881557:
					{
						this.NumberOfFriends = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 964200385:
					{
						this.NumberOfGames = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 172228720:
					{
						this.NumberOfBadges = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 1558236335:
					{
						this.InCashChips = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 296894142:
					{
						this.AvailableChips = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 1903374016:
					{
						this.FlagImageUrl = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 1216779365:
					{
						this.OriginalImageUrl = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 1575832308:
					{
						this.ImageUrl = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 564186747:
					{
						this.FirstName = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 354724237:
					{
						this.DisplayName = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 16379:
					{
						this.Id = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(@field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Besides the 23 fields, the hashes of __resolveFrom and __mapFrom return a Closure bound
		/// to this instance for later dynamic calls. Int and bool fields are returned boxed.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 662047574:
					{
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					case 2001547420:
					{
						return ((object) (this.OnlineIndicator) );
					}
					
					
					case 93194381:
					{
						return this.GameId;
					}
					
					
					case 1785949409:
					{
						return this.FacebookId;
					}
					
					
					case 2033366555:
					{
						return this.CoverPhoto;
					}
					
					
					case 773673869:
					{
						return ((object) (this.PlayerStatisticList) );
					}
					
					
					case 1971613389:
					{
						return ((object) (this.TournamentWon) );
					}
					
					
					case 707938224:
					{
						return ((object) (this.EndedTournaments) );
					}
					
					
					case 2112510766:
					{
						return ((object) (this.RelationStatus) );
					}
					
					
					case 436570542:
					{
						return ((object) (this.LevelData) );
					}
					
					
					case 1559193011:
					{
						return ((object) (this.IsMyProfile) );
					}
					
					
					case 670845599:
					{
						return this.SendChips;
					}
					
					
					case 1124837091:
					{
						return this.TotalChips;
					}
					
					
					case 1129881557:
					{
						return ((object) (this.NumberOfFriends) );
					}
					
					
					case 964200385:
					{
						return ((object) (this.NumberOfGames) );
					}
					
					
					case 172228720:
					{
						return ((object) (this.NumberOfBadges) );
					}
					
					
					case 1558236335:
					{
						return this.InCashChips;
					}
					
					
					case 296894142:
					{
						return this.AvailableChips;
					}
					
					
					case 1903374016:
					{
						return this.FlagImageUrl;
					}
					
					
					case 1216779365:
					{
						return this.OriginalImageUrl;
					}
					
					
					case 1575832308:
					{
						return this.ImageUrl;
					}
					
					
					case 564186747:
					{
						return this.FirstName;
					}
					
					
					case 354724237:
					{
						return this.DisplayName;
					}
					
					
					case 16379:
					{
						return this.Id;
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Numeric read path for the same 13 number fields as the numeric setter, with int fields
		/// widened to double. Other hashes go to the base class.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2001547420:
					{
						return ((double) (this.OnlineIndicator) );
					}
					
					
					case 93194381:
					{
						return this.GameId;
					}
					
					
					case 1971613389:
					{
						return ((double) (this.TournamentWon) );
					}
					
					
					case 707938224:
					{
						return ((double) (this.EndedTournaments) );
					}
					
					
					case 2112510766:
					{
						return ((double) (this.RelationStatus) );
					}
					
					
					case 670845599:
					{
						return this.SendChips;
					}
					
					
					case 1124837091:
					{
						return this.TotalChips;
					}
					
					
					case 1129881557:
					{
						return ((double) (this.NumberOfFriends) );
					}
					
					
					case 964200385:
					{
						return ((double) (this.NumberOfGames) );
					}
					
					
					case 172228720:
					{
						return ((double) (this.NumberOfBadges) );
					}
					
					
					case 1558236335:
					{
						return this.InCashChips;
					}
					
					
					case 296894142:
					{
						return this.AvailableChips;
					}
					
					
					case 16379:
					{
						return this.Id;
					}
					
					
					default:
					{
						return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// dynargs[0] must be the DataMapper and dynargs[1] the source data. After either call the
		/// method returns null, since both targets return nothing.
		/// </summary>
		public override object __hx_invokeField(string @field, int hash, global::Array dynargs) {
			unchecked {
				switch (hash) {
					case 662047574:
					{
						this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), ((object) (dynargs[1]) ));
						break;
					}
					
					
					case 705473286:
					{
						this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), ((object) (dynargs[1]) ));
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(@field, hash, dynargs);
					}
					
				}
				
				return default(object);
			}
		}
		
		
		/// <summary>
		/// Adds this class's 23 field names and then lets the base class append its own; each name
		/// matches a case in __hx_getField, so listing and reading agree.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("OnlineIndicator");
			baseArr.push("GameId");
			baseArr.push("FacebookId");
			baseArr.push("CoverPhoto");
			baseArr.push("PlayerStatisticList");
			baseArr.push("TournamentWon");
			baseArr.push("EndedTournaments");
			baseArr.push("RelationStatus");
			baseArr.push("LevelData");
			baseArr.push("IsMyProfile");
			baseArr.push("SendChips");
			baseArr.push("TotalChips");
			baseArr.push("NumberOfFriends");
			baseArr.push("NumberOfGames");
			baseArr.push("NumberOfBadges");
			baseArr.push("InCashChips");
			baseArr.push("AvailableChips");
			baseArr.push("FlagImageUrl");
			baseArr.push("OriginalImageUrl");
			baseArr.push("ImageUrl");
			baseArr.push("FirstName");
			baseArr.push("DisplayName");
			baseArr.push("Id");
			{
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}
