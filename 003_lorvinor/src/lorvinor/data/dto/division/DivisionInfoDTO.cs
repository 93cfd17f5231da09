/*
 * Holds one division's details: its number, sub-league id, image address, prize pool, end value
 * and three texts for demotion, staying and promotion. The class fills itself from loosely typed
 * data through the coma.mapper IMappedData contract. The static constructor builds __meta__, which
 * pairs each field with the source key it is read from. __mapFrom copies each source key that is
 * present into its field, converting it to the field's type. The remaining overrides give the haxe
 * runtime name-based read, write and invoke access, and the _f variants reach the numeric fields
 * as plain doubles.
 */
using System;
using haxe.lang;
namespace lorvinor.data.dto.division{
	public class DivisionInfoDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData, global::haxe.lang.IHxObject
	{
		static DivisionInfoDTO()
		{
			// Each meta object holds one entry: a one-element array with the source key name, such
			// as "DivisionNumber".
			object divisionNumberMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"DivisionNumber"})}, new int[0], new double[0]);
			object subLeagueIdMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"SubLeagueId"})}, new int[0], new double[0]);
			object imageUrlMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"ImageUrl"})}, new int[0], new double[0]);
			object prizePoolMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"PrizePool"})}, new int[0], new double[0]);
			object divisionEndMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"DivisionEnd"})}, new int[0], new double[0]);
			object demotionTextMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"DemotionText"})}, new int[0], new double[0]);
			object stayingTextMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"StayingText"})}, new int[0], new double[0]);
			object promotionTextMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"PromotionText"})}, new int[0], new double[0]);
			// The hashes here are the same ones the get and set switches below use for the fields,
			// so each meta sits under its field. For example, the hash that __hx_getField answers
			// with logoUrl carries the "ImageUrl" meta. The hashes are in ascending order, and
			// each value sits at the same position as its hash.
			object mapping1 = new global::haxe.lang.DynamicObject(new int[]{76576964, 195123190, 951973846, 1113987246, 1167455428, 1305837322, 1794444400, 1956298894}, new object[]{imageUrlMeta, stayingTextMeta, divisionNumberMeta, divisionEndMeta, demotionTextMeta, subLeagueIdMeta, promotionTextMeta, prizePoolMeta}, new int[0], new double[0]);
			// Wraps the whole mapping under one outer key and stores it in the static __meta__.
			object _hx_meta = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{mapping1}, new int[0], new double[0]);
			global::lorvinor.data.dto.division.DivisionInfoDTO.__meta__ = _hx_meta;
		}
		
		
		public DivisionInfoDTO(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public DivisionInfoDTO() : this(global::haxe.lang.EmptyObject.EMPTY)
		{
			global::lorvinor.data.dto.division.DivisionInfoDTO.__hx_ctor_pf_data_dto_division_DivisionInfoDTO(this);
		}
		
		public static void __hx_ctor_pf_data_dto_division_DivisionInfoDTO(global::lorvinor.data.dto.division.DivisionInfoDTO __temp_me328)
		{
		}
		
		
		/// <summary>
		/// Set once by the static constructor and never written elsewhere in this class.
		/// </summary>
		public static object __meta__;
		
		public int divisionNumber;
		
		/// <summary>
		/// Kept as a double, so it is read and written through the double paths in __mapFrom and
		/// the _f overrides.
		/// </summary>
		public double subLeagueId;
		
		/// <summary>
		/// Filled from the source key "ImageUrl", not from a key with the field's own name.
		/// </summary>
		public string logoUrl;
		
		public double prizePool;
		
		public string divisionEnd;
		
		public string demotionText;
		
		public string stayingText;
		
		public string promotionText;
		
		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.data.dto.division.DivisionInfoDTO(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.data.dto.division.DivisionInfoDTO();
		}
		
		
		/// <summary>
		/// Each key is tested with Reflect.hasField before it is read, so an absent key leaves its
		/// field unchanged. For example, data holding only DivisionNumber and PrizePool sets those
		/// two fields, and the other six keep their earlier values, which are 0 or null on a fresh
		/// instance. __context is not used here.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			if (global::Reflect.hasField(__data, "DivisionNumber"))
			{
				this.divisionNumber = ((int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "DivisionNumber", 1662225398, false))) );
			}
			else
			{
			}
			
			if (global::Reflect.hasField(__data, "SubLeagueId"))
			{
				this.subLeagueId = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "SubLeagueId", 839390954, false))) );
			}
			else
			{
			}
			
			// The source key is "ImageUrl" but the target is logoUrl. Renaming either key means
			// changing both this block and the matching meta in the static constructor.
			if (global::Reflect.hasField(__data, "ImageUrl"))
			{
				this.logoUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "ImageUrl", 1575832308, false));
			}
			else
			{
			}
			
			if (global::Reflect.hasField(__data, "PrizePool"))
			{
				this.prizePool = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "PrizePool", 376283246, false))) );
			}
			else
			{
			}
			
			if (global::Reflect.hasField(__data, "DivisionEnd"))
			{
				this.divisionEnd = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "DivisionEnd", 647540878, false));
			}
			else
			{
			}
			
			if (global::Reflect.hasField(__data, "DemotionText"))
			{
				this.demotionText = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "DemotionText", 229130468, false));
			}
			else
			{
			}
			
			if (global::Reflect.hasField(__data, "StayingText"))
			{
				this.stayingText = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "StayingText", 1876160470, false));
			}
			else
			{
			}
			
			if (global::Reflect.hasField(__data, "PromotionText"))
			{
				this.promotionText = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "PromotionText", 853892176, false));
			}
			else
			{
			}
			
		}
		
		
		/// <summary>
		/// Has an empty body, so this type does nothing during the resolve step.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
		}
		
		
		/// <summary>
		/// This is the double path. divisionNumber receives a C# cast, which truncates toward zero,
		/// so 3.9 is stored as 3.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1956298894:
					{
						this.prizePool = ((double) (@value) );
						return @value;
					}
					
					
					case 1305837322:
					{
						this.subLeagueId = ((double) (@value) );
						return @value;
					}
					
					
					case 951973846:
					{
						this.divisionNumber = ((int) (@value) );
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(@field, hash, @value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_setField(string @field, int hash, object @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1794444400:
					{
						this.promotionText = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 195123190:
					{
						this.stayingText = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 1167455428:
					{
						this.demotionText = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 1113987246:
					{
						this.divisionEnd = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 1956298894:
					{
						this.prizePool = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 76576964:
					{
						this.logoUrl = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 1305837322:
					{
						this.subLeagueId = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 951973846:
					{
						this.divisionNumber = global::haxe.lang.Runtime.toInt(@value);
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
		/// Besides the eight fields, the two mapping methods are exposed by name, and each lookup
		/// builds a new Closure bound to this instance so it can be invoked later.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 662047574:
					{
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					case 1794444400:
					{
						return this.promotionText;
					}
					
					
					case 195123190:
					{
						return this.stayingText;
					}
					
					
					case 1167455428:
					{
						return this.demotionText;
					}
					
					
					case 1113987246:
					{
						return this.divisionEnd;
					}
					
					
					case 1956298894:
					{
						return this.prizePool;
					}
					
					
					case 76576964:
					{
						return this.logoUrl;
					}
					
					
					case 1305837322:
					{
						return this.subLeagueId;
					}
					
					
					case 951973846:
					{
						return this.divisionNumber;
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// divisionNumber is widened to double. The string fields are not handled here and fall
		/// through to the base class.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1956298894:
					{
						return this.prizePool;
					}
					
					
					case 1305837322:
					{
						return this.subLeagueId;
					}
					
					
					case 951973846:
					{
						return ((double) (this.divisionNumber) );
					}
					
					
					default:
					{
						return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Both mapping methods expect dynargs[0] to be the DataMapper and dynargs[1] the source
		/// data. A first argument of another type makes the cast throw.
		/// </summary>
		public override object __hx_invokeField(string @field, int hash, global::Array dynargs)
		{
			unchecked
			{
				switch (hash)
				{
					case 662047574:
					{
						this.__resolveFrom(( (global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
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
				
			}
			
			// Reached only after one of the two handled methods runs, so those calls always return
			// null.
			return default(object);
		}
		
		
		/// <summary>
		/// Names are pushed in the reverse of their declaration order, then the base class adds its
		/// own. The list holds logoUrl, the field name, and not the "ImageUrl" source key.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("promotionText");
			baseArr.push("stayingText");
			baseArr.push("demotionText");
			baseArr.push("divisionEnd");
			baseArr.push("prizePool");
			baseArr.push("logoUrl");
			baseArr.push("subLeagueId");
			baseArr.push("divisionNumber");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
	
	
}
