/*
 * Holds a player's profile, chip balances, bonus timing, counters and nested experience record,
 * filled from a loosely typed data object by __mapFrom. Each expected key is checked. When
 * present, its value is converted to string, double, int or bool and stored; when absent, the
 * field keeps its value, so repeated mappings act as partial updates. Four fields read keys that
 * differ from their names ("BounsAmount", "BounsTime", "FriendRequests", "Xps"), as recorded in
 * __meta__. The __hx_ overrides give the Haxe runtime by-name access to all sixteen fields and
 * both mapping methods.
 */
using System;
namespace lorvinor.data.dto
{
	public class PlayerDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData
	{
		
		/// <summary>
		/// Builds __meta__ once. It has four inner entries, each under the hash the field switches
		/// use for one field (FriendRequestsCount, BonusAmount, BonusTime, experience), each naming
		/// the data key __mapFrom reads for that field.
		/// </summary>
		static PlayerDTO()
		{
			object __temp_metaArray300 = null;
			object __temp_metaArray301 = null;
			object __temp_metaArray302 = null;
			object __temp_metaArray303 = null;
			object __temp_metaArray304 = null;
			__temp_metaArray304 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"BounsAmount"})}, new int[]{}, new double[]{});
			__temp_metaArray303 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"BounsTime"})}, new int[]{}, new double[]{});
			__temp_metaArray302 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"FriendRequests"})}, new int[]{}, new double[]{});
			__temp_metaArray301 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Xps"})}, new int[]{}, new double[]{});
			__temp_metaArray300 = new global::haxe.lang.DynamicObject(new int[]{361349773, 421971383, 1140947500, 2037166506}, new object[]{__temp_metaArray302, __temp_metaArray304, __temp_metaArray303, __temp_metaArray301}, new int[]{}, new double[]{});
			global::lorvinor.data.dto.PlayerDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{__temp_metaArray300}, new int[]{}, new double[]{});
		}
		
		
		public PlayerDTO(global::haxe.lang.EmptyObject empty) : base(default(global::haxe.lang.EmptyObject)) { unchecked { } }
		
		
		/// <summary>
		/// Chains to the empty constructor and runs an empty constructor body, so strings and
		/// experience start null, numbers start at 0 and TokenExpired starts false.
		/// </summary>
		public PlayerDTO() : this(global::haxe.lang.EmptyObject.EMPTY) { unchecked { }
			 { unchecked { global::lorvinor.data.dto.PlayerDTO.__hx_ctor_pf_data_dto_PlayerDTO(this); } }
		}
		
		
		public static void __hx_ctor_pf_data_dto_PlayerDTO(global::lorvinor.data.dto.PlayerDTO __temp_me288) { unchecked { } }
		
		
		public static new object __hx_createEmpty() { unchecked { return new global::lorvinor.data.dto.PlayerDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) )); } }
		
		
		/// <summary>
		/// The argument array is ignored; the result matches the parameterless constructor.
		/// </summary>
		public static new object __hx_create(global::Array arr) { unchecked { return new global::lorvinor.data.dto.PlayerDTO(); } }
		
		
		public new static object __meta__;
		public string DisplayName;
		public double Id;
		public string ImageUrl;
		public string Level;
		public double TotalChips;
		public double AvailableChips;
		public double InGameChips;
		public double HourlyBonusFactor;
		public double BonusAmount;
		/// <summary>
		/// Kept as the string the data carried; nothing in this type parses it.
		/// </summary>
		public string BonusTime;
		public int GamesCount;
		public bool TokenExpired;
		public int FriendRequestsCount;
		/// <summary>
		/// Reused across mappings. New data with a non-null "Xps" fills this same instance, so code
		/// holding a reference to it sees the update.
		/// </summary>
		public global::lorvinor.data.dto.PlayerExperienceDTO experience;
		public double NextReward;
		public double HourlyBonus;
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked 
			{
				// Each key check touches only its own field, so the order of the checks does not
				// affect the result.
				if (global::Reflect.hasField(__data, "DisplayName")) {
					this.DisplayName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "DisplayName", 354724237, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Id")) {
					this.Id = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Id", 16379, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "ImageUrl")) {
					this.ImageUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "ImageUrl", 1575832308, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Level")) {
					this.Level = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Level", 93357412, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "TotalChips")) {
					this.TotalChips = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "TotalChips", 1124837091, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "AvailableChips")) {
					this.AvailableChips = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "AvailableChips", 296894142, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "InGameChips")) {
					this.InGameChips = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "InGameChips", 2081657616, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "HourlyBonusFactor")) {
					this.HourlyBonusFactor = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "HourlyBonusFactor", 595924861, false));
				}
				else {
				}
				
				// The key "BounsAmount" feeds the field BonusAmount; a key named "BonusAmount" in
				// the data is not read.
				if (global::Reflect.hasField(__data, "BounsAmount")) {
					this.BonusAmount = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "BounsAmount", 1298105829, false));
				}
				else {
				}
				
				// Likewise, "BounsTime" is the key read for BonusTime.
				if (global::Reflect.hasField(__data, "BounsTime")) {
					this.BonusTime = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "BounsTime", 446182106, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "GamesCount")) {
					this.GamesCount = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "GamesCount", 1563274478, false));
				}
				else {
				}
				
				// Converted through the runtime's toBool. If the key is absent, the previous flag
				// stays, which is false on a new instance.
				if (global::Reflect.hasField(__data, "TokenExpired")) {
					this.TokenExpired = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "TokenExpired", 302485964, false));
				}
				else {
				}
				
				// The incoming count arrives under "FriendRequests" and is stored as an int in
				// FriendRequestsCount.
				if (global::Reflect.hasField(__data, "FriendRequests")) {
					this.FriendRequestsCount = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "FriendRequests", 706592482, false));
				}
				else {
				}
				
				// Key present with a non-null value: the data is mapped into the existing
				// experience, or into a new PlayerExperienceDTO if that is null. Key present with
				// a null value: __o stays null and experience is cleared. Key absent: experience
				// is left untouched.
				if (global::Reflect.hasField(__data, "Xps")) {
					global::lorvinor.data.dto.PlayerExperienceDTO __o = default(global::lorvinor.data.dto.PlayerExperienceDTO);
					if (( global::haxe.lang.Runtime.getField(__data, "Xps", 4401243, false) != default(object) )) {
						__o = this.experience;
						if (( __o == default(global::lorvinor.data.dto.PlayerExperienceDTO) )) {
							__o = new global::lorvinor.data.dto.PlayerExperienceDTO();
						}
						
						// PlayerExperienceDTO.__mapFrom reads its short keys from this nested
						// value, using the same mapper context.
						__o.__mapFrom(__context, global::haxe.lang.Runtime.getField(__data, "Xps", 4401243, false));
					}
					this.experience = __o;
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "NextReward")) {
					this.NextReward = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "NextReward", 922538210, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "HourlyBonus")) {
					this.HourlyBonus = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "HourlyBonus", 906333198, false));
				}
				else {
				}
				
			}
		}
		
		
		/// <summary>
		/// Has no statements, so it changes nothing whether called directly or via
		/// __hx_invokeField.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked 
			{
			}
		}
		
		
		/// <summary>
		/// The numeric fast path covers the doubles and the two int counters. The ints are
		/// truncated toward zero by the cast, so 7.8 stores 7. String, bool and record fields are
		/// not listed and go to the base.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double @value, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 906333198:
					{
						this.HourlyBonus = ((double) (@value) );
						return @value;
					}
					
					
					case 922538210:
					{
						this.NextReward = ((double) (@value) );
						return @value;
					}
					
					
					case 361349773:
					{
						this.FriendRequestsCount = ((int) (@value) );
						return @value;
					}
					
					
					case 1563274478:
					{
						this.GamesCount = ((int) (@value) );
						return @value;
					}
					
					
					case 421971383:
					{
						this.BonusAmount = ((double) (@value) );
						return @value;
					}
					
					
					case 595924861:
					{
						this.HourlyBonusFactor = ((double) (@value) );
						return @value;
					}
					
					
					case 2081657616:
					{
						this.InGameChips = ((double) (@value) );
						return @value;
					}
					
					
					case 296894142:
					{
						this.AvailableChips = ((double) (@value) );
						return @value;
					}
					
					
					case 1124837091:
					{
						this.TotalChips = ((double) (@value) );
						return @value;
					}
					
					
					case 16379:
					{
						this.Id = ((double) (@value) );
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(@field, hash, @value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Boxed writes convert each value with the runtime helper that matches the field type.
		/// experience uses a plain C# cast, so a non-null object of another type throws
		/// InvalidCastException. The value is returned as given.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object @value, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 906333198:
					{
						this.HourlyBonus = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 922538210:
					{
						this.NextReward = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 2037166506:
					{
						this.experience = ((global::lorvinor.data.dto.PlayerExperienceDTO) (@value) );
						return @value;
					}
					
					
					case 361349773:
					{
						this.FriendRequestsCount = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 302485964:
					{
						this.TokenExpired = global::haxe.lang.Runtime.toBool(@value);
						return @value;
					}
					
					
					case 1563274478:
					{
						this.GamesCount = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 1140947500:
					{
						this.BonusTime = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 421971383:
					{
						this.BonusAmount = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 595924861:
					{
						this.HourlyBonusFactor = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 2081657616:
					{
						this.InGameChips = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 296894142:
					{
						this.AvailableChips = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 1124837091:
					{
						this.TotalChips = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 93357412:
					{
						this.Level = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 1575832308:
					{
						this.ImageUrl = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 16379:
					{
						this.Id = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 354724237:
					{
						this.DisplayName = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField(@field, hash, @value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Numeric and bool fields come back boxed; the two mapping methods come back as Closures
		/// bound to this instance.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 662047574:
					{
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					case 906333198:
					{
						return this.HourlyBonus;
					}
					
					
					case 922538210:
					{
						return this.NextReward;
					}
					
					
					case 2037166506:
					{
						return this.experience;
					}
					
					
					case 361349773:
					{
						return this.FriendRequestsCount;
					}
					
					
					case 302485964:
					{
						return this.TokenExpired;
					}
					
					
					case 1563274478:
					{
						return this.GamesCount;
					}
					
					
					case 1140947500:
					{
						return this.BonusTime;
					}
					
					
					case 421971383:
					{
						return this.BonusAmount;
					}
					
					
					case 595924861:
					{
						return this.HourlyBonusFactor;
					}
					
					
					case 2081657616:
					{
						return this.InGameChips;
					}
					
					
					case 296894142:
					{
						return this.AvailableChips;
					}
					
					
					case 1124837091:
					{
						return this.TotalChips;
					}
					
					
					case 93357412:
					{
						return this.Level;
					}
					
					
					case 1575832308:
					{
						return this.ImageUrl;
					}
					
					
					case 16379:
					{
						return this.Id;
					}
					
					
					case 354724237:
					{
						return this.DisplayName;
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// The int counters are widened to double. TokenExpired, the strings and experience have no
		/// entry here and defer to the base.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 906333198:
					{
						return this.HourlyBonus;
					}
					
					
					case 922538210:
					{
						return this.NextReward;
					}
					
					
					case 361349773:
					{
						return ((double) (this.FriendRequestsCount) );
					}
					
					
					case 1563274478:
					{
						return ((double) (this.GamesCount) );
					}
					
					
					case 421971383:
					{
						return this.BonusAmount;
					}
					
					
					case 595924861:
					{
						return this.HourlyBonusFactor;
					}
					
					
					case 2081657616:
					{
						return this.InGameChips;
					}
					
					
					case 296894142:
					{
						return this.AvailableChips;
					}
					
					
					case 1124837091:
					{
						return this.TotalChips;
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
		/// Both mapping methods are dispatched with dynargs[0] cast to DataMapper and dynargs[1] as
		/// the data; their void result becomes null.
		/// </summary>
		public override object __hx_invokeField(string @field, int hash, global::Array dynargs)
		{
			unchecked 
			{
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
						return base.__hx_invokeField(@field, hash, dynargs);
					}
					
				}
				
				return default(object);
			}
		}
		
		
		/// <summary>
		/// Pushes the sixteen field names in reverse declaration order, then the base's own names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked 
			{
				baseArr.push("HourlyBonus");
				baseArr.push("NextReward");
				baseArr.push("experience");
				baseArr.push("FriendRequestsCount");
				baseArr.push("TokenExpired");
				baseArr.push("GamesCount");
				baseArr.push("BonusTime");
				baseArr.push("BonusAmount");
				baseArr.push("HourlyBonusFactor");
				baseArr.push("InGameChips");
				baseArr.push("AvailableChips");
				baseArr.push("TotalChips");
				baseArr.push("Level");
				baseArr.push("ImageUrl");
				baseArr.push("Id");
				baseArr.push("DisplayName");
				{ base.__hx_getFields(baseArr); }
			}
		}
		
		
	}
}
