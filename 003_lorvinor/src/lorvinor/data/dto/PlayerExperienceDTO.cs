/*
 * Holds a player's level rank, level name, limit, experience points and hourly bonus increase
 * level. These are mapped from a data object that uses the short keys "Lr", "Ln", "Ll", "Ep" and
 * "Nlr". PlayerDTO.__mapFrom creates or reuses one of these and passes it the "Xps" value. Here
 * each present key is converted and stored, and absent keys leave fields as they were. The __hx_
 * overrides expose the five fields and two mapping methods to the Haxe runtime through the integer
 * hash passed with each name.
 */
using System;
namespace lorvinor.data.dto
{
	public class PlayerExperienceDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData
	{
		
		/// <summary>
		/// Builds __meta__ once. Each of its five inner entries sits under the hash the field
		/// switches use for one field and holds the short key read for it: for example, LevelRank
		/// pairs with "Lr" and HourlyBonusIncreaseLevel with "Nlr".
		/// </summary>
		static PlayerExperienceDTO()
		{
			object __temp_metaArray305 = null;
			object __temp_metaArray306 = null;
			object __temp_metaArray307 = null;
			object __temp_metaArray308 = null;
			object __temp_metaArray309 = null;
			object __temp_metaArray310 = null;
			__temp_metaArray309 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Lr"})}, new int[]{}, new double[]{});
			__temp_metaArray308 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ln"})}, new int[]{}, new double[]{});
			__temp_metaArray307 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ll"})}, new int[]{}, new double[]{});
			__temp_metaArray306 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ep"})}, new int[]{}, new double[]{});
			__temp_metaArray310 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Nlr"})}, new int[]{}, new double[]{});
			__temp_metaArray305 = new global::haxe.lang.DynamicObject(new int[]{547464655, 591823152, 811285876, 1263271735, 2077588602}, new object[]{__temp_metaArray308, __temp_metaArray309, __temp_metaArray310, __temp_metaArray307, __temp_metaArray306}, new int[]{}, new double[]{});
			global::lorvinor.data.dto.PlayerExperienceDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{__temp_metaArray305}, new int[]{}, new double[]{});
		}
		
		
		public PlayerExperienceDTO(global::haxe.lang.EmptyObject empty) : base(default(global::haxe.lang.EmptyObject)) { unchecked { } }
		
		
		/// <summary>
		/// Chains to the empty constructor and runs an empty constructor body, so the int fields
		/// start at 0 and LevelName starts null.
		/// </summary>
		public PlayerExperienceDTO() : this(global::haxe.lang.EmptyObject.EMPTY) { unchecked { }
			 { unchecked { global::lorvinor.data.dto.PlayerExperienceDTO.__hx_ctor_pf_data_dto_PlayerExperienceDTO(this); } }
		}
		
		
		public static void __hx_ctor_pf_data_dto_PlayerExperienceDTO(global::lorvinor.data.dto.PlayerExperienceDTO __temp_me289) { unchecked { } }
		
		
		public static new object __hx_createEmpty() { unchecked { return new global::lorvinor.data.dto.PlayerExperienceDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) )); } }
		
		
		public static new object __hx_create(global::Array arr) { unchecked { return new global::lorvinor.data.dto.PlayerExperienceDTO(); } }
		
		
		public new static object __meta__;
		/// <summary>
		/// Four of the five fields are ints filled through toInt; LevelName alone is a string
		/// filled through toString.
		/// </summary>
		public int LevelRank;
		public string LevelName;
		public int LevelLimit;
		public int LevelExPoints;
		public int HourlyBonusIncreaseLevel;
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked 
			{
				// When the owning PlayerDTO reuses this instance, only keys present in the new
				// data change. For example, data holding just "Ep" updates LevelExPoints and keeps
				// the earlier rank, name, limit and bonus level.
				if (global::Reflect.hasField(__data, "Lr")) {
					this.LevelRank = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Lr", 17062, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Ln")) {
					this.LevelName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Ln", 17058, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Ll")) {
					this.LevelLimit = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Ll", 17056, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Ep")) {
					this.LevelExPoints = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Ep", 15499, false));
				}
				else {
				}
				
				// The key "Nlr" fills HourlyBonusIncreaseLevel.
				if (global::Reflect.hasField(__data, "Nlr")) {
					this.HourlyBonusIncreaseLevel = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Nlr", 3903060, false));
				}
				else {
				}
				
			}
		}
		
		
		/// <summary>
		/// Has no statements, so calling it directly or through __hx_invokeField has no effect.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked 
			{
			}
		}
		
		
		/// <summary>
		/// LevelName is absent from this numeric path. The four int fields are set by a truncating
		/// cast, so 12.6 stores 12.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double @value, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 811285876:
					{
						this.HourlyBonusIncreaseLevel = ((int) (@value) );
						return @value;
					}
					
					
					case 2077588602:
					{
						this.LevelExPoints = ((int) (@value) );
						return @value;
					}
					
					
					case 1263271735:
					{
						this.LevelLimit = ((int) (@value) );
						return @value;
					}
					
					
					case 591823152:
					{
						this.LevelRank = ((int) (@value) );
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
		/// Boxed writes go through toInt or toString and return the value as it was passed in.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object @value, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 811285876:
					{
						this.HourlyBonusIncreaseLevel = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 2077588602:
					{
						this.LevelExPoints = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 1263271735:
					{
						this.LevelLimit = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					case 547464655:
					{
						this.LevelName = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 591823152:
					{
						this.LevelRank = global::haxe.lang.Runtime.toInt(@value);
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
		/// Int fields come back boxed; the mapping methods come back as Closures bound to this
		/// instance.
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
					
					
					case 811285876:
					{
						return this.HourlyBonusIncreaseLevel;
					}
					
					
					case 2077588602:
					{
						return this.LevelExPoints;
					}
					
					
					case 1263271735:
					{
						return this.LevelLimit;
					}
					
					
					case 547464655:
					{
						return this.LevelName;
					}
					
					
					case 591823152:
					{
						return this.LevelRank;
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Widens each int field to double; LevelName falls through to the base.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 811285876:
					{
						return ((double) (this.HourlyBonusIncreaseLevel) );
					}
					
					
					case 2077588602:
					{
						return ((double) (this.LevelExPoints) );
					}
					
					
					case 1263271735:
					{
						return ((double) (this.LevelLimit) );
					}
					
					
					case 591823152:
					{
						return ((double) (this.LevelRank) );
					}
					
					
					default:
					{
						return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// dynargs must hold the DataMapper at index 0 and the data at index 1; the call's result
		/// is null.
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
		/// Lists the five fields in reverse declaration order, then the base's names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked 
			{
				baseArr.push("HourlyBonusIncreaseLevel");
				baseArr.push("LevelExPoints");
				baseArr.push("LevelLimit");
				baseArr.push("LevelName");
				baseArr.push("LevelRank");
				{ base.__hx_getFields(baseArr); }
			}
		}
		
		
	}
}
