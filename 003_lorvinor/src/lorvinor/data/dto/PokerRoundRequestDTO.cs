/*
 * Carries a request for one poker round: a user id, a game id and a round id as doubles, plus a
 * version string. The constructor sets all four values at once, and the haxe runtime can read and
 * write them by field hash. Its static metadata pairs every field with a key of the same name.
 */
using System;
namespace lorvinor.data.dto
{
	/// <summary>
	/// It does not implement IMappedData and has no __mapFrom, so it is built from values instead
	/// of being mapped from incoming data.
	/// </summary>
	public class PokerRoundRequestDTO : global::haxe.lang.HxObject
	{
		/// <summary>
		/// The EmptyObject constructor skips assignment, leaving the ids at zero and version null.
		/// </summary>
		public PokerRoundRequestDTO(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked
			{
			}
		}
		
		
		public PokerRoundRequestDTO(double userId, double pokerGameId, double pokerRoundId, string version) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked
			{
				global::lorvinor.data.dto.PokerRoundRequestDTO.__hx_ctor_pf_data_dto_PokerRoundRequestDTO(this, userId, pokerGameId, pokerRoundId, version);
			}
		}
		
		
		/// <summary>
		/// Assigns the four arguments directly, with no checks on the ids or the version.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_PokerRoundRequestDTO(global::lorvinor.data.dto.PokerRoundRequestDTO __temp_me299, double userId, double pokerGameId, double pokerRoundId, string version)
		{
			unchecked
			{
				__temp_me299.userId = userId;
				__temp_me299.pokerGameId = pokerGameId;
				__temp_me299.pokerRoundId = pokerRoundId;
				__temp_me299.version = version;
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::lorvinor.data.dto.PokerRoundRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				// Reads arr positionally as userId, pokerGameId, pokerRoundId and version,
				// converting each through the runtime.
				return new global::lorvinor.data.dto.PokerRoundRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[2])) ), ((string) (global::haxe.lang.Runtime.toString(arr[3])) ));
			}
		}
		
		
		/// <summary>
		/// Covers the three double ids; version is a string and so is handled only by
		/// __hx_setField.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 258367440:
					{
						this.pokerRoundId = ((double) (@value) );
						return @value;
					}
					
					
					case 126073414:
					{
						this.pokerGameId = ((double) (@value) );
						return @value;
					}
					
					
					case 1106197254:
					{
						this.userId = ((double) (@value) );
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
					// The version case converts with Runtime.toString, so a non-string value is
					// stored as its string form.
					case 2096228120:
					{
						this.version = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 258367440:
					{
						this.pokerRoundId = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 126073414:
					{
						this.pokerGameId = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					case 1106197254:
					{
						this.userId = global::haxe.lang.Runtime.toDouble(@value);
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField(@field, hash, @value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 2096228120:
					{
						return this.version;
					}
					
					
					case 258367440:
					{
						return this.pokerRoundId;
					}
					
					
					case 126073414:
					{
						return this.pokerGameId;
					}
					
					
					case 1106197254:
					{
						return this.userId;
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 258367440:
					{
						return this.pokerRoundId;
					}
					
					
					case 126073414:
					{
						return this.pokerGameId;
					}
					
					
					case 1106197254:
					{
						return this.userId;
					}
					
					
					default:
					{
						return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Lists the four field names, then lets the base append its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked
			{
				baseArr.push("version");
				baseArr.push("pokerRoundId");
				baseArr.push("pokerGameId");
				baseArr.push("userId");
				base.__hx_getFields(baseArr);
			}
		}
		
		
		public double userId;
		
		public double pokerGameId;
		
		public double pokerRoundId;
		
		public string version;
		
		public static object __meta__;
		/// <summary>
		/// Each field's metadata holds its own name, so the recorded key matches the field exactly;
		/// the hash and value arrays are parallel.
		/// </summary>
		static PokerRoundRequestDTO()
		{
			unchecked
			{
				object fieldsMeta = default(object);
				object userIdMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"userId"})}, new int[]{}, new double[]{});
				object pokerGameIdMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"pokerGameId"})}, new int[]{}, new double[]{});
				object pokerRoundIdMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"pokerRoundId"})}, new int[]{}, new double[]{});
				object versionMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"version"})}, new int[]{}, new double[]{});
				fieldsMeta = new global::haxe.lang.DynamicObject(new int[]{126073414, 258367440, 1106197254, 2096228120}, new object[]{pokerGameIdMeta, pokerRoundIdMeta, userIdMeta, versionMeta}, new int[]{}, new double[]{});
				global::lorvinor.data.dto.PokerRoundRequestDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{fieldsMeta}, new int[]{}, new double[]{});
			}
		}
	}
}
