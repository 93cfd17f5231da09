/*
 * Holds one player's per-table state and fills it from a loosely typed data object through
 * __mapFrom. Only keys the source actually has are copied, so a partial record updates just those
 * fields and leaves the rest as they were. Most fields use their own names as keys, but ChatText
 * and ReservedData read the short keys "Ct" and "Rp"; the static __meta__ records the same
 * pairing. The __hx_ overrides let the haxe runtime get, set, invoke and list these same fields by
 * name hash, and any hash they do not know is passed on to the base HxObject.
 */
using System;

namespace lorvinor.data.dto {
	/// <summary>
	/// Implements IMappedData so a DataMapper can fill it through __mapFrom; __resolveFrom, the
	/// other hook of that interface, is empty in this class.
	/// </summary>
	public class PlayerInTableDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		/// <summary>
		/// Used by __hx_createEmpty. It skips the constructor helper, so tablePosition and
		/// prevTablePosition stay at the C# default 0 instead of being set to -1.
		/// </summary>
		public PlayerInTableDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public PlayerInTableDTO() {
			global::lorvinor.data.dto.PlayerInTableDTO.__hx_ctor_pf_data_dto_PlayerInTableDTO(this);
		}
		
		/// <summary>
		/// Sets both table positions to -1 rather than the default 0, so an unmapped position reads
		/// differently from a mapped position 0. Other fields keep their C# defaults: 0, false or
		/// null.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_PlayerInTableDTO(global::lorvinor.data.dto.PlayerInTableDTO __temp_me290) {
			__temp_me290.prevTablePosition = -1;
			__temp_me290.tablePosition = -1;
		}
		
		public static object __hx_createEmpty() {
			return new global::lorvinor.data.dto.PlayerInTableDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		/// <summary>
		/// The arr argument is ignored; the full constructor runs, so both positions start at -1.
		/// </summary>
		public static object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.PlayerInTableDTO();
		}
		
		public static object __meta__;
		/// <summary>
		/// Builds __meta__ as nested DynamicObjects keyed by hashes. The inner object's keys are
		/// the hashes of ChatText (668491717) and ReservedData (1215904018), the same values the
		/// set and get switches below use for those fields. Each key holds a one-item array with
		/// the short source key, "Ct" or "Rp", which __mapFrom reads for that field. Keys and
		/// values are matched by position in the two arrays.
		/// </summary>
		static PlayerInTableDTO() {
			object __temp_pf_data_dto_PlayerInTableDTO_21__3__temp_stmt80 = null;
			object __temp_pf_data_dto_PlayerInTableDTO_24__4__temp_odecl131 = ((object) (new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ct"})}, new int[0], new double[]{}) )) ;
			object __temp_pf_data_dto_PlayerInTableDTO_25__5__temp_odecl132 = ((object) (new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Rp"})}, new int[0], new double[]{}) )) ;
			__temp_pf_data_dto_PlayerInTableDTO_21__3__temp_stmt80 = ((object) (new global::haxe.lang.DynamicObject(new int[]{668491717, 1215904018}, new object[]{__temp_pf_data_dto_PlayerInTableDTO_24__4__temp_odecl131, __temp_pf_data_dto_PlayerInTableDTO_25__5__temp_odecl132}, new int[0], new double[]{}) )) ;
			global::lorvinor.data.dto.PlayerInTableDTO.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{__temp_pf_data_dto_PlayerInTableDTO_21__3__temp_stmt80}, new int[0], new double[]{}) )) ;
		}
		
		public int Seat;
		
		public double Stack;
		
		public int Status;
		
		public double TotalWin;
		
		public double Score;
		
		public double InitialStack;
		
		/// <summary>
		/// Filled from the source key "Ct", while the dynamic set and get paths still address it by
		/// the name ChatText.
		/// </summary>
		public string ChatText;
		
		public double CyteDexerId;
		
		/// <summary>
		/// Stays -1 from the constructor helper until the source or a dynamic set supplies a value.
		/// </summary>
		public int tablePosition;
		
		public int prevTablePosition;
		
		public double CurrentBet;
		
		public bool HasCards;
		
		public string HandDescription;
		
		/// <summary>
		/// __mapFrom reads this from the lower-camel key "bestCardIndices", spelled exactly as the
		/// field is.
		/// </summary>
		public global::Array<int> bestCardIndices;
		
		/// <summary>
		/// Filled from the source key "Rp". When the key carries an object, __mapFrom updates the
		/// existing instance in place instead of replacing it.
		/// </summary>
		public global::lorvinor.data.dto.ReservedPlayerInTableDTO ReservedData;
		
		public global::Array<int> Cards;
		
		public global::Array<int> BestCards;
		
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			// When the key is present, the list is replaced by a new one rather than appended to.
			// When the key is absent, the old list stays.
			if (global::Reflect.hasField(__data, "BestCards")) {
				global::Array bestCardsData = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "BestCards", 1459336383, false)) );
				// A present but null value fails this test and sets the field to null.
				if (bestCardsData is global::Array) {
					this.BestCards = new global::Array<int>(new int[]{});
					{
						int _g1 = 0;
						int _g11 = ((int) (global::haxe.lang.Runtime.getField_f(bestCardsData, "length", 520590566, true)) );
						while (((int) (_g1) ) < _g11) {
							object item = bestCardsData[((int) (_g1) )];
							_g1++;
							// Every element goes through toInt, so the list holds plain ints
							// whatever numeric form the source used; a source value of 7.0 stores
							// 7.
							int card = global::haxe.lang.Runtime.toInt(item);
							this.BestCards.push(((int) (card) ));
						}
					}
				}
				else {
					this.BestCards = default(global::Array<int>);
				}
			}
			else {
			}
			// Same replace-or-clear rule as BestCards: present and an array means a fresh list,
			// present and null means null.
			if (global::Reflect.hasField(__data, "Cards")) {
				global::Array cardsData = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Cards", 1414359171, false)) );
				if (cardsData is global::Array) {
					this.Cards = new global::Array<int>(new int[]{});
					{
						int _g11 = 0;
						int _g2 = ((int) (global::haxe.lang.Runtime.getField_f(cardsData, "length", 520590566, true)) );
						while (((int) (_g11) ) < _g2) {
							object item1 = cardsData[((int) (_g11) )];
							_g11++;
							int card = global::haxe.lang.Runtime.toInt(item1);
							this.Cards.push(((int) (card) ));
						}
					}
				}
				else {
					this.Cards = default(global::Array<int>);
				}
			}
			else {
			}
			if (global::Reflect.hasField(__data, "CurrentBet")) {
				this.CurrentBet = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "CurrentBet", 1037467320, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "HandDescription")) {
				this.HandDescription = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "HandDescription", 356378029, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "HasCards")) {
				this.HasCards = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "HasCards", 657063689, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "InitialStack")) {
				this.InitialStack = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "InitialStack", 271430724, false));
			}
			else {
			}
			// ChatText comes from the short key "Ct"; a source object with only "ChatText" leaves
			// this field alone.
			if (global::Reflect.hasField(__data, "Ct")) {
				this.ChatText = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Ct", 15057, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "CyteDexerId")) {
				this.CyteDexerId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "CyteDexerId", 436593557, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "Score")) {
				this.Score = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Score", 201777970, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "Seat")) {
				this.Seat = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Seat", 925478437, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "Stack")) {
				this.Stack = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Stack", 389601064, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "Status")) {
				this.Status = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Status", 982539090, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "TotalWin")) {
				this.TotalWin = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "TotalWin", 1329953496, false));
			}
			else {
			}
			// If "Rp" is present but null, reserved keeps its default and ReservedData becomes
			// null. If it is non-null, the data is mapped into the current ReservedData, or into a
			// new instance when there is none. Code that already holds that instance therefore
			// sees the update.
			if (global::Reflect.hasField(__data, "Rp")) {
				global::lorvinor.data.dto.ReservedPlayerInTableDTO reserved = default(global::lorvinor.data.dto.ReservedPlayerInTableDTO);
				if (global::haxe.lang.Runtime.getField(__data, "Rp", 18398, false) != null) {
					reserved = this.ReservedData;
					if (reserved == null) {
						reserved = new global::lorvinor.data.dto.ReservedPlayerInTableDTO();
					}
					reserved.__mapFrom(__context, global::haxe.lang.Runtime.getField(__data, "Rp", 18398, false));
				}
				this.ReservedData = reserved;
			}
			else {
			}
			// Overwrites the -1 start value only when the key is present; a source without it
			// keeps -1 or the last mapped position.
			if (global::Reflect.hasField(__data, "tablePosition")) {
				this.tablePosition = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "tablePosition", 1463538391, false));
			}
			else {
			}
			if (global::Reflect.hasField(__data, "prevTablePosition")) {
				this.prevTablePosition = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "prevTablePosition", 544524260, false));
			}
			else {
			}
			// Same replace-or-clear handling as Cards, using toInt for each index.
			if (global::Reflect.hasField(__data, "bestCardIndices")) {
				global::Array indicesData = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "bestCardIndices", 87252083, false)) );
				if (indicesData is global::Array) {
					this.bestCardIndices = new global::Array<int>(new int[]{});
					{
						int _g12 = 0;
						int _g3 = ((int) (global::haxe.lang.Runtime.getField_f(indicesData, "length", 520590566, true)) );
						while (((int) (_g12) ) < _g3) {
							object item2 = indicesData[((int) (_g12) )];
							_g12++;
							int index = global::haxe.lang.Runtime.toInt(item2);
							this.bestCardIndices.push(((int) (index) ));
						}
					}
				}
				else {
					this.bestCardIndices = default(global::Array<int>);
				}
			}
			else {
			}
		}
		
		
		/// <summary>
		/// Does nothing; it exists for IMappedData and can still be reached through the closure
		/// from __hx_getField or through __hx_invokeField.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		/// <summary>
		/// Numeric write path. The hash selects the field, int fields are truncated by the cast
		/// (3.9 gives 3, -1.5 gives -1), and the original double is returned. Only the ten numeric
		/// fields are listed; any other hash goes to the base class.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 544524260:
					{
						this.prevTablePosition = ((int) (value) );
						return value;
					}
					
					
					case 1463538391:
					{
						this.tablePosition = ((int) (value) );
						return value;
					}
					
					
					case 1329953496:
					{
						this.TotalWin = value;
						return value;
					}
					
					
					case 982539090:
					{
						this.Status = ((int) (value) );
						return value;
					}
					
					
					case 389601064:
					{
						this.Stack = value;
						return value;
					}
					
					
					case 925478437:
					{
						this.Seat = ((int) (value) );
						return value;
					}
					
					
					case 201777970:
					{
						this.Score = value;
						return value;
					}
					
					
					case 436593557:
					{
						this.CyteDexerId = value;
						return value;
					}
					
					
					case 271430724:
					{
						this.InitialStack = value;
						return value;
					}
					
					
					case 1037467320:
					{
						this.CurrentBet = value;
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
		/// Boxed write path covering all 17 fields. Numbers and flags convert through Runtime
		/// helpers, arrays are recast to Array&lt;int&gt; with __hx_cast, and ReservedData takes a
		/// plain cast. The incoming value is returned as received, not the converted value stored
		/// in the field.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 87252083:
					{
						this.bestCardIndices = ((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 544524260:
					{
						this.prevTablePosition = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 1463538391:
					{
						this.tablePosition = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 1215904018:
					{
						this.ReservedData = ((global::lorvinor.data.dto.ReservedPlayerInTableDTO) (value) );
						return value;
					}
					
					
					case 1329953496:
					{
						this.TotalWin = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 982539090:
					{
						this.Status = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 389601064:
					{
						this.Stack = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 925478437:
					{
						this.Seat = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 201777970:
					{
						this.Score = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 436593557:
					{
						this.CyteDexerId = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 668491717:
					{
						this.ChatText = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 271430724:
					{
						this.InitialStack = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 657063689:
					{
						this.HasCards = global::haxe.lang.Runtime.toBool(value);
						return value;
					}
					
					
					case 356378029:
					{
						this.HandDescription = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 1037467320:
					{
						this.CurrentBet = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 1414359171:
					{
						this.Cards = ((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 1459336383:
					{
						this.BestCards = ((global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (value) ))) );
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
		/// Besides the 17 fields, the hashes of __resolveFrom and __mapFrom return a Closure bound
		/// to this instance, which __hx_invokeField can later run. Int and bool fields come back
		/// boxed.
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
					
					
					case 87252083:
					{
						return ((object) (this.bestCardIndices) );
					}
					
					
					case 544524260:
					{
						return ((object) (this.prevTablePosition) );
					}
					
					
					case 1463538391:
					{
						return ((object) (this.tablePosition) );
					}
					
					
					case 1215904018:
					{
						return ((object) (this.ReservedData) );
					}
					
					
					case 1329953496:
					{
						return this.TotalWin;
					}
					
					
					case 982539090:
					{
						return ((object) (this.Status) );
					}
					
					
					case 389601064:
					{
						return this.Stack;
					}
					
					
					case 925478437:
					{
						return ((object) (this.Seat) );
					}
					
					
					case 201777970:
					{
						return this.Score;
					}
					
					
					case 436593557:
					{
						return this.CyteDexerId;
					}
					
					
					case 668491717:
					{
						return this.ChatText;
					}
					
					
					case 271430724:
					{
						return this.InitialStack;
					}
					
					
					case 657063689:
					{
						return this.HasCards;
					}
					
					
					case 356378029:
					{
						return this.HandDescription;
					}
					
					
					case 1037467320:
					{
						return this.CurrentBet;
					}
					
					
					case 1414359171:
					{
						return ((object) (this.Cards) );
					}
					
					
					case 1459336383:
					{
						return ((object) (this.BestCards) );
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Numeric read path: int fields widen to double, for example tablePosition -1 gives -1.0.
		/// Strings, the flag, arrays and ReservedData are not listed here and fall through to the
		/// base class.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 544524260:
					{
						return ((double) (this.prevTablePosition) );
					}
					
					
					case 1463538391:
					{
						return ((double) (this.tablePosition) );
					}
					
					
					case 1329953496:
					{
						return this.TotalWin;
					}
					
					
					case 982539090:
					{
						return ((double) (this.Status) );
					}
					
					
					case 389601064:
					{
						return this.Stack;
					}
					
					
					case 925478437:
					{
						return ((double) (this.Seat) );
					}
					
					
					case 201777970:
					{
						return this.Score;
					}
					
					
					case 436593557:
					{
						return this.CyteDexerId;
					}
					
					
					case 271430724:
					{
						return this.InitialStack;
					}
					
					
					case 1037467320:
					{
						return this.CurrentBet;
					}
					
					
					default:
					{
						return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// dynargs[0] must hold the DataMapper and dynargs[1] the source data. After either call
		/// the method returns null, since both targets return nothing.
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
		/// Adds this class's 17 field names first and then lets the base class append its own, so a
		/// field listing covers both.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("bestCardIndices");
			baseArr.push("prevTablePosition");
			baseArr.push("tablePosition");
			baseArr.push("ReservedData");
			baseArr.push("TotalWin");
			baseArr.push("Status");
			baseArr.push("Stack");
			baseArr.push("Seat");
			baseArr.push("Score");
			baseArr.push("CyteDexerId");
			baseArr.push("ChatText");
			baseArr.push("InitialStack");
			baseArr.push("HasCards");
			baseArr.push("HandDescription");
			baseArr.push("CurrentBet");
			baseArr.push("Cards");
			baseArr.push("BestCards");
			{
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}
