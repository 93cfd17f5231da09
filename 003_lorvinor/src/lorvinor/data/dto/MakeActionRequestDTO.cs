/*
 * Carries one player action: user, game and round ids, an action code and an amount. Unlike the
 * lobby types, it has a constructor that takes all five values in a fixed order. __hx_create
 * rebuilds an instance from a positional array in that same order. __mapFrom fills the fields from
 * camel-case keys named like the fields, each only when the key is present. The static __meta__
 * links every field hash to its key, and the __hx_ overrides let the haxe.lang runtime read, write
 * and list the fields by hash.
 */
using global::System;

namespace lorvinor.data.dto
{
	/// <summary>
	/// Implements IMappedData, so an instance can be filled by a DataMapper as well as built
	/// directly through the five-argument constructor.
	/// </summary>
	public class MakeActionRequestDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData
	{
		/// <summary>
		/// Set once by the static constructor to a nested DynamicObject; nothing in this class
		/// reads it back.
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// Builds five per-key objects, then a map from field hashes to them, then the outer
		/// wrapper, in that order.
		/// </summary>
		static MakeActionRequestDTO()
		{
			object __temp_meta285 = default(object);
			object __temp_stmt604 = default(object);
			object __temp_stmt605 = default(object);
			object __temp_stmt606 = default(object);
			object __temp_stmt607 = default(object);
			object __temp_stmt608 = default(object);
			{
				global::haxe.lang.DynamicObject __temp_stmt609 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt610 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt611 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt612 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt613 = default(global::haxe.lang.DynamicObject);
				{
					__temp_stmt609 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"userId"})}, new int[0], new double[]{});
					__temp_stmt604 = __temp_stmt609;
				}
				
				{
					__temp_stmt610 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"pokerGameId"})}, new int[0], new double[]{});
					__temp_stmt605 = __temp_stmt610;
				}
				
				{
					__temp_stmt611 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"pokerRoundId"})}, new int[0], new double[]{});
					__temp_stmt606 = __temp_stmt611;
				}
				
				{
					__temp_stmt612 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"actionId"})}, new int[0], new double[]{});
					__temp_stmt607 = __temp_stmt612;
				}
				
				{
					__temp_stmt613 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"amount"})}, new int[0], new double[]{});
					__temp_stmt608 = __temp_stmt613;
				}
				
				{
					global::haxe.lang.DynamicObject __temp_stmt614 = default(global::haxe.lang.DynamicObject);
					{
						// The map goes into __temp_stmt604, which first held the "userId" object;
						// for example 1106197254 is the userId case and gets "userId", and
						// 1628788017 is the actionId case and gets "actionId".
						__temp_stmt614 = new global::haxe.lang.DynamicObject(new int[]{126073414, 258367440, 1106197254, 1426264536, 1628788017}, new object[]{__temp_stmt610, __temp_stmt611, __temp_stmt609, __temp_stmt613, __temp_stmt612}, new int[0], new double[]{});
						__temp_stmt604 = __temp_stmt614;
					}
					
				}
				
			}
			
			{
				global::haxe.lang.DynamicObject __temp_stmt615 = default(global::haxe.lang.DynamicObject);
				{
					// The outer wrapper reads __temp_stmt604, which now holds the map, and becomes
					// the value of __meta__.
					__temp_stmt615 = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{__temp_stmt604}, new int[0], new double[]{});
					__temp_meta285 = __temp_stmt615;
				}
				
			}
			
			global::lorvinor.data.dto.MakeActionRequestDTO.__meta__ = __temp_meta285;
		}
		
		
		/// <summary>
		/// Produces an instance without assigning any argument; all five fields stay at 0.
		/// </summary>
		public MakeActionRequestDTO(global::haxe.lang.EmptyObject empty)
		{
			unchecked
			{
			}
			
			#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
			{
			}
			
			
			#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
		}
		
		
		/// <summary>
		/// Chains to the empty constructor and then assigns the five arguments through the static
		/// body.
		/// </summary>
		public MakeActionRequestDTO(double userId, double pokerGameId, double pokerRoundId, int actionId, double amount) : this(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked
			{
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
				global::lorvinor.data.dto.MakeActionRequestDTO.__hx_ctor_pf_data_dto_MakeActionRequestDTO(this, userId, pokerGameId, pokerRoundId, actionId, amount);
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
			}
			
		}
		
		
		/// <summary>
		/// Assigns each argument to the field of the same name on the given instance; new
		/// MakeActionRequestDTO(7, 12, 3, 2, 50) ends with userId 7, pokerGameId 12, pokerRoundId
		/// 3, actionId 2 and amount 50.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_MakeActionRequestDTO(global::lorvinor.data.dto.MakeActionRequestDTO __temp_me294, double userId, double pokerGameId, double pokerRoundId, int actionId, double amount)
		{
			unchecked
			{
				#line 3 "src/pf/data/dto/MakeActionRequestDTO.hx"
				__temp_me294.userId = userId;
				#line 4 "src/pf/data/dto/MakeActionRequestDTO.hx"
				__temp_me294.pokerGameId = pokerGameId;
				#line 5 "src/pf/data/dto/MakeActionRequestDTO.hx"
				__temp_me294.pokerRoundId = pokerRoundId;
				#line 6 "src/pf/data/dto/MakeActionRequestDTO.hx"
				__temp_me294.actionId = actionId;
				#line 7 "src/pf/data/dto/MakeActionRequestDTO.hx"
				__temp_me294.amount = amount;
			}
			
		}
		
		
		/// <summary>
		/// Produces an instance with all five fields at 0, skipping the assignments.
		/// </summary>
		public static object __hx_createEmpty()
		{
			unchecked
			{
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
				return new global::lorvinor.data.dto.MakeActionRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
			}
			
		}
		
		
		public static object __hx_create(global::Array arr)
		{
			unchecked
			{
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
				return new global::lorvinor.data.dto.MakeActionRequestDTO(global::haxe.lang.Runtime.toDouble(arr[0]), global::haxe.lang.Runtime.toDouble(arr[1]), global::haxe.lang.Runtime.toDouble(arr[2]), global::haxe.lang.Runtime.toInt(arr[3]), global::haxe.lang.Runtime.toDouble(arr[4]));
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
			}
			
		}
		
		
		/// <summary>
		/// Ids are stored as doubles; each one is filled from a key spelled exactly like its field.
		/// </summary>
		public  double userId;
		
		public  double pokerGameId;
		
		public  double pokerRoundId;
		
		/// <summary>
		/// The only integer field; the double setter truncates, so 2.0 and 2.9 both store 2.
		/// </summary>
		public  int actionId;
		
		/// <summary>
		/// Filled from "amount"; mapping accepts any number, including negatives.
		/// </summary>
		public  double amount;
		
		/// <summary>
		/// The keys here are the field names themselves, unlike the capitalised lobby keys. A key
		/// missing from __data leaves the current value, so mapping onto a constructed request
		/// overrides only the keys that are present.
		/// </summary>
		public  virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked
			{
				#line 10 "src/pf/data/dto/MakeActionRequestDTO.hx"
				if (global::Reflect.hasField(__data, "userId")) {
					#line 15 "src/pf/data/dto/MakeActionRequestDTO.hx"
					this.userId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "userId", 1106197254, false));
				}
				else {
				}
				
				#line 11 "src/pf/data/dto/MakeActionRequestDTO.hx"
				if (global::Reflect.hasField(__data, "pokerGameId")) {
					#line 8 "src/pf/data/dto/MakeActionRequestDTO.hx"
					this.pokerGameId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "pokerGameId", 126073414, false));
				}
				else {
				}
				
				#line 12 "src/pf/data/dto/MakeActionRequestDTO.hx"
				if (global::Reflect.hasField(__data, "pokerRoundId")) {
					#line 12 "src/pf/data/dto/MakeActionRequestDTO.hx"
					this.pokerRoundId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "pokerRoundId", 258367440, false));
				}
				else {
				}
				
				#line 13 "src/pf/data/dto/MakeActionRequestDTO.hx"
				if (global::Reflect.hasField(__data, "actionId")) {
					#line 13 "src/pf/data/dto/MakeActionRequestDTO.hx"
					// toInt converts the dynamic value, and the explicit cast then matches the int
					// field.
					this.actionId = ((int) (global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "actionId", 1628788017, false))) );
				}
				else {
				}
				
				#line 14 "src/pf/data/dto/MakeActionRequestDTO.hx"
				if (global::Reflect.hasField(__data, "amount")) {
					#line 14 "src/pf/data/dto/MakeActionRequestDTO.hx"
					this.amount = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "amount", 1426264536, false));
				}
				else {
				}
				
			}
			
		}
		
		
		/// <summary>
		/// The body is empty, so resolving leaves the request unchanged.
		/// </summary>
		public  virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked
			{
			}
			
		}
		
		
		/// <summary>
		/// All five fields are numeric, so each has a case here; actionId is truncated by
		/// (int)value, and the original double is returned.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1426264536:
					{
						#line 14 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.amount = @value;
						#line 14 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return @value;
					}
					
					
					case 1628788017:
					{
						#line 13 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.actionId = ((int) (@value) );
						#line 13 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return @value;
					}
					
					
					case 258367440:
					{
						#line 12 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.pokerRoundId = @value;
						#line 12 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return @value;
					}
					
					
					case 126073414:
					{
						#line 8 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.pokerGameId = @value;
						#line 8 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return @value;
					}
					
					
					case 1106197254:
					{
						#line 15 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.userId = @value;
						#line 15 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(field, hash, @value, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		public override   object __hx_setField(string field, int hash, object @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1426264536:
					{
						#line 14 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.amount = global::haxe.lang.Runtime.toDouble(@value);
						#line 14 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return @value;
					}
					
					
					case 1628788017:
					{
						#line 13 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.actionId = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
						#line 13 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return @value;
					}
					
					
					case 258367440:
					{
						#line 12 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.pokerRoundId = global::haxe.lang.Runtime.toDouble(@value);
						#line 12 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return @value;
					}
					
					
					case 126073414:
					{
						#line 8 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.pokerGameId = global::haxe.lang.Runtime.toDouble(@value);
						#line 8 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return @value;
					}
					
					
					case 1106197254:
					{
						#line 15 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.userId = global::haxe.lang.Runtime.toDouble(@value);
						#line 15 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, @value, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Boxed getter by hash; the method hashes return a Closure bound to this instance, and
		/// unknown hashes go to the base.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 662047574:
					{
						#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					case 1426264536:
					{
						#line 14 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return this.amount;
					}
					
					
					case 1628788017:
					{
						#line 13 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return this.actionId;
					}
					
					
					case 258367440:
					{
						#line 12 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return this.pokerRoundId;
					}
					
					
					case 126073414:
					{
						#line 8 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return this.pokerGameId;
					}
					
					
					case 1106197254:
					{
						#line 15 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return this.userId;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Double getter; actionId is widened to double, and the other fields are returned as they
		/// are.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1426264536:
					{
						#line 14 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return this.amount;
					}
					
					
					case 1628788017:
					{
						#line 13 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return ((double) (this.actionId) );
					}
					
					
					case 258367440:
					{
						#line 12 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return this.pokerRoundId;
					}
					
					
					case 126073414:
					{
						#line 8 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return this.pokerGameId;
					}
					
					
					case 1106197254:
					{
						#line 15 "src/pf/data/dto/MakeActionRequestDTO.hx"
						return this.userId;
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Calls __resolveFrom or __mapFrom by hash with dynargs[0] cast to DataMapper and
		/// dynargs[1] as the data; a matched call returns null.
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			unchecked
			{
				switch (hash)
				{
					case 662047574:
					{
						#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
						break;
					}
					
					
					case 705473286:
					{
						#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
						this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
				return default(object);
			}
			
		}
		
		
		/// <summary>
		/// Appends the five field names to baseArr and then defers to the base.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked
			{
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
				baseArr.push("amount");
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
				baseArr.push("actionId");
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
				baseArr.push("pokerRoundId");
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
				baseArr.push("pokerGameId");
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
				baseArr.push("userId");
				#line 1 "src/pf/data/dto/MakeActionRequestDTO.hx"
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
