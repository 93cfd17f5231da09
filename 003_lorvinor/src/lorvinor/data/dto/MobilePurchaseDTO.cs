/*
 * Holds a mobile purchase: receipt and signature strings, an amount and a currency. It has no
 * __mapFrom and no metadata. Its fields are set directly or by hash through the haxe.lang runtime
 * overrides below, which cover only these four fields and defer every other hash to HxObject.
 */
using global::System;

namespace lorvinor.data.dto
{
	/// <summary>
	/// Does not implement IMappedData, unlike the other DTOs beside it, and exposes no methods by
	/// hash.
	/// </summary>
	public class MobilePurchaseDTO : global::haxe.lang.HxObject
	{
		public MobilePurchaseDTO(global::haxe.lang.EmptyObject empty)
		{
			unchecked
			{
			}
			
			#line 2 "src/pf/data/dto/MobilePurchaseDTO.hx"
			{
			}
			
			
			#line 2 "src/pf/data/dto/MobilePurchaseDTO.hx"
		}
		
		
		/// <summary>
		/// Starts with null receipt, signature and currency and an amount of 0; the static body
		/// assigns nothing.
		/// </summary>
		public MobilePurchaseDTO() : this(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked
			{
				#line 2 "src/pf/data/dto/MobilePurchaseDTO.hx"
				global::lorvinor.data.dto.MobilePurchaseDTO.__hx_ctor_pf_data_dto_MobilePurchaseDTO(this);
				#line 2 "src/pf/data/dto/MobilePurchaseDTO.hx"
			}
			
		}
		
		
		public static void __hx_ctor_pf_data_dto_MobilePurchaseDTO(global::lorvinor.data.dto.MobilePurchaseDTO __temp_me296)
		{
			unchecked
			{
			}
			
			#line 2 "src/pf/data/dto/MobilePurchaseDTO.hx"
			{
			}
			
			
			#line 2 "src/pf/data/dto/MobilePurchaseDTO.hx"
		}
		
		
		public static object __hx_createEmpty()
		{
			unchecked
			{
				#line 2 "src/pf/data/dto/MobilePurchaseDTO.hx"
				return new global::lorvinor.data.dto.MobilePurchaseDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
				#line 2 "src/pf/data/dto/MobilePurchaseDTO.hx"
			}
			
		}
		
		
		/// <summary>
		/// Ignores arr, because the constructor takes no arguments.
		/// </summary>
		public static object __hx_create(global::Array arr)
		{
			unchecked
			{
				#line 2 "src/pf/data/dto/MobilePurchaseDTO.hx"
				return new global::lorvinor.data.dto.MobilePurchaseDTO();
				#line 2 "src/pf/data/dto/MobilePurchaseDTO.hx"
			}
			
		}
		
		
		public  string receipt;
		
		public  string signature;
		
		public  double amount;
		
		public  string currency;
		
		/// <summary>
		/// amount is the only numeric field, so it is the only case on the double path; the double
		/// is stored and returned unchanged.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1426264536:
					{
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						this.amount = @value;
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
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
					case 457508689:
					{
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						this.currency = global::haxe.lang.Runtime.toString(@value);
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						return @value;
					}
					
					
					case 1426264536:
					{
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						this.amount = global::haxe.lang.Runtime.toDouble(@value);
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						return @value;
					}
					
					
					case 359375608:
					{
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						this.signature = global::haxe.lang.Runtime.toString(@value);
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						return @value;
					}
					
					
					case 710433976:
					{
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						this.receipt = global::haxe.lang.Runtime.toString(@value);
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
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
		/// Returns the four fields by hash; it has no Closure cases because the class declares no
		/// methods to expose.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 457508689:
					{
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						return this.currency;
					}
					
					
					case 1426264536:
					{
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						return this.amount;
					}
					
					
					case 359375608:
					{
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						return this.signature;
					}
					
					
					case 710433976:
					{
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						return this.receipt;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Double getter for amount alone; other hashes go to the base.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1426264536:
					{
						#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
						return this.amount;
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Appends the four field names to baseArr and then lets the base add its own.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked
			{
				#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
				baseArr.push("currency");
				#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
				baseArr.push("amount");
				#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
				baseArr.push("signature");
				#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
				baseArr.push("receipt");
				#line 6 "src/pf/data/dto/MobilePurchaseDTO.hx"
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
