/*
 * Holds a reward-claim request made of a numeric user id and a string reward id, both set by the
 * two-argument constructor. The haxe runtime can read and write both fields by hash, and the
 * static metadata pairs each field with a key of the same name.
 */
using System;
namespace lorvinor.data.dto
{
	public class PostClaimRewardRequestDTO : global::haxe.lang.HxObject
	{
		/// <summary>
		/// The EmptyObject constructor skips assignment, leaving userId at zero and rewardId null.
		/// </summary>
		public PostClaimRewardRequestDTO(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked
			{
			}
		}
		
		
		public PostClaimRewardRequestDTO(double userId, string rewardId) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked
			{
				global::lorvinor.data.dto.PostClaimRewardRequestDTO.__hx_ctor_pf_data_dto_PostClaimRewardRequestDTO(this, userId, rewardId);
			}
		}
		
		
		public static void __hx_ctor_pf_data_dto_PostClaimRewardRequestDTO(global::lorvinor.data.dto.PostClaimRewardRequestDTO __temp_me300, double userId, string rewardId)
		{
			unchecked
			{
				__temp_me300.userId = userId;
				__temp_me300.rewardId = rewardId;
			}
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::lorvinor.data.dto.PostClaimRewardRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				// Reads arr as userId then rewardId, converting each through the runtime.
				return new global::lorvinor.data.dto.PostClaimRewardRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((string) (global::haxe.lang.Runtime.toString(arr[1])) ));
			}
		}
		
		
		/// <summary>
		/// Only userId is numeric, so a single hash test replaces a switch; any other hash goes to
		/// the base class.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double @value, bool handleProperties)
		{
			unchecked
			{
				if (( hash == 1106197254 ))
				{
					this.userId = ((double) (@value) );
					return @value;
				}
				
				return base.__hx_setField_f(@field, hash, @value, handleProperties);
			}
		}
		
		
		public override object __hx_setField(string @field, int hash, object @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 443241770:
					{
						this.rewardId = global::haxe.lang.Runtime.toString(@value);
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
					case 443241770:
					{
						return this.rewardId;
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
		
		
		/// <summary>
		/// Mirrors the numeric setter: one hash test for userId, then the base class.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked
			{
				if (( hash == 1106197254 ))
				{
					return this.userId;
				}
				
				return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
			}
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked
			{
				baseArr.push("rewardId");
				baseArr.push("userId");
				base.__hx_getFields(baseArr);
			}
		}
		
		
		public double userId;
		
		public string rewardId;
		
		public static object __meta__;
		/// <summary>
		/// Builds metadata pairing rewardId and userId with keys of their own names; the hash and
		/// value arrays are kept in the same order.
		/// </summary>
		static PostClaimRewardRequestDTO()
		{
			unchecked
			{
				object fieldsMeta = default(object);
				object userIdMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"userId"})}, new int[]{}, new double[]{});
				object rewardIdMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"rewardId"})}, new int[]{}, new double[]{});
				fieldsMeta = new global::haxe.lang.DynamicObject(new int[]{443241770, 1106197254}, new object[]{rewardIdMeta, userIdMeta}, new int[]{}, new double[]{});
				global::lorvinor.data.dto.PostClaimRewardRequestDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{fieldsMeta}, new int[]{}, new double[]{});
			}
		}
	}
}
