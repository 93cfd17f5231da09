/*
 * Wraps the result of an action call as a single PokerRoundInfoDTO filled from the
 * "MakeActionResult" key. __mapFrom passes that sub-object to PokerRoundInfoDTO.__mapFrom with the
 * same DataMapper, reusing the existing pokerRound when there is one. The static __meta__ ties the
 * pokerRound field hash to that wire key, and the __hx_ overrides expose the single field to the
 * haxe.lang runtime by hash.
 */
using global::System;

namespace lorvinor.data.dto
{
	public class MakeActionResponseDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData
	{
		/// <summary>
		/// Set once by the static constructor to a nested DynamicObject; nothing in this class
		/// reads it back.
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// Builds one per-key object for "MakeActionResult", keys it by the pokerRound hash
		/// 2089881749, and wraps the result in the outer object, all in one block.
		/// </summary>
		static MakeActionResponseDTO()
		{
			object __temp_meta286 = default(object);
			object __temp_stmt616 = default(object);
			{
				global::haxe.lang.DynamicObject __temp_stmt617 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt618 = default(global::haxe.lang.DynamicObject);
				global::haxe.lang.DynamicObject __temp_stmt619 = default(global::haxe.lang.DynamicObject);
				{
					__temp_stmt617 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"MakeActionResult"})}, new int[0], new double[]{});
					__temp_stmt616 = __temp_stmt617;
				}
				
				{
					__temp_stmt618 = new global::haxe.lang.DynamicObject(new int[]{2089881749}, new object[]{__temp_stmt617}, new int[0], new double[]{});
					__temp_stmt619 = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{__temp_stmt618}, new int[0], new double[]{});
					__temp_meta286 = __temp_stmt619;
				}
				
			}
			
			global::lorvinor.data.dto.MakeActionResponseDTO.__meta__ = __temp_meta286;
		}
		
		
		/// <summary>
		/// Produces an instance with pokerRound null.
		/// </summary>
		public MakeActionResponseDTO(global::haxe.lang.EmptyObject empty)
		{
			unchecked
			{
			}
			
			#line 6 "src/pf/data/dto/MakeActionResponseDTO.hx"
			{
			}
			
			
			#line 6 "src/pf/data/dto/MakeActionResponseDTO.hx"
		}
		
		
		public MakeActionResponseDTO() : this(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked
			{
				#line 6 "src/pf/data/dto/MakeActionResponseDTO.hx"
				global::lorvinor.data.dto.MakeActionResponseDTO.__hx_ctor_pf_data_dto_MakeActionResponseDTO(this);
				#line 6 "src/pf/data/dto/MakeActionResponseDTO.hx"
			}
			
		}
		
		
		public static void __hx_ctor_pf_data_dto_MakeActionResponseDTO(global::lorvinor.data.dto.MakeActionResponseDTO __temp_me295)
		{
			unchecked
			{
			}
			
			#line 6 "src/pf/data/dto/MakeActionResponseDTO.hx"
			{
			}
			
			
			#line 6 "src/pf/data/dto/MakeActionResponseDTO.hx"
		}
		
		
		public static object __hx_createEmpty()
		{
			unchecked
			{
				#line 6 "src/pf/data/dto/MakeActionResponseDTO.hx"
				return new global::lorvinor.data.dto.MakeActionResponseDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
				#line 6 "src/pf/data/dto/MakeActionResponseDTO.hx"
			}
			
		}
		
		
		public static object __hx_create(global::Array arr)
		{
			unchecked
			{
				#line 6 "src/pf/data/dto/MakeActionResponseDTO.hx"
				return new global::lorvinor.data.dto.MakeActionResponseDTO();
				#line 6 "src/pf/data/dto/MakeActionResponseDTO.hx"
			}
			
		}
		
		
		/// <summary>
		/// Stays null until a mapping sees a non-null "MakeActionResult", and goes back to null
		/// when that key is present but null.
		/// </summary>
		public  global::lorvinor.data.dto.PokerRoundInfoDTO pokerRound;
		
		/// <summary>
		/// When "MakeActionResult" is absent, pokerRound is left untouched.
		/// </summary>
		public  virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked
			{
				#line 8 "src/pf/data/dto/MakeActionResponseDTO.hx"
				if (global::Reflect.hasField(__data, "MakeActionResult")) {
					#line 18 "src/pf/data/dto/MakeActionResponseDTO.hx"
					global::lorvinor.data.dto.PokerRoundInfoDTO value = default(global::lorvinor.data.dto.PokerRoundInfoDTO);
					#line 18 "src/pf/data/dto/MakeActionResponseDTO.hx"
					
					#line 18 "src/pf/data/dto/MakeActionResponseDTO.hx"
					// getField runs twice, once for this null check and once for the mapping
					// below.
					if (( global::haxe.lang.Runtime.getField(__data, "MakeActionResult", 1456034913, false) != default(object) )) {
						#line 18 "src/pf/data/dto/MakeActionResponseDTO.hx"
						// An existing pokerRound is mapped in place rather than replaced, so
						// fields the new result omits keep their earlier values; a new instance is
						// made only when none exists.
						value = this.pokerRound;
						#line 18 "src/pf/data/dto/MakeActionResponseDTO.hx"
						if (( value == default(global::lorvinor.data.dto.PokerRoundInfoDTO) )) {
							#line 18 "src/pf/data/dto/MakeActionResponseDTO.hx"
							value = new global::lorvinor.data.dto.PokerRoundInfoDTO();
						}
						
						#line 14 "src/coma/mapper/DataMapper.hx"
						// The nested object is mapped with the caller's DataMapper.
						value.__mapFrom(__context, global::haxe.lang.Runtime.getField(__data, "MakeActionResult", 1456034913, false));
					}
					
					#line 18 "src/pf/data/dto/MakeActionResponseDTO.hx"
					// Assigned even when the result was null, which clears any earlier round.
					this.pokerRound = value;
				}
				else {
				}
				
			}
			
		}
		
		
		/// <summary>
		/// The body is empty, so resolving leaves the response unchanged.
		/// </summary>
		public  virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked
			{
			}
			
		}
		
		
		/// <summary>
		/// Only the object setter is overridden, because the single field is not numeric. The value
		/// is cast directly to PokerRoundInfoDTO: null passes through, and any other type throws
		/// InvalidCastException.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 2089881749:
					{
						#line 1 "src/pf/data/dto/MakeActionResponseDTO.hx"
						this.pokerRound = ((global::lorvinor.data.dto.PokerRoundInfoDTO) (@value) );
						#line 1 "src/pf/data/dto/MakeActionResponseDTO.hx"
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
		/// Boxed getter; the method hashes return a Closure bound to this instance, 2089881749
		/// returns pokerRound, and other hashes go to the base.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 662047574:
					{
						#line 1 "src/pf/data/dto/MakeActionResponseDTO.hx"
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						#line 1 "src/pf/data/dto/MakeActionResponseDTO.hx"
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					case 2089881749:
					{
						#line 1 "src/pf/data/dto/MakeActionResponseDTO.hx"
						return this.pokerRound;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Calls a method by hash with dynargs[0] cast to DataMapper; a matched call returns null.
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			unchecked
			{
				switch (hash)
				{
					case 662047574:
					{
						#line 1 "src/pf/data/dto/MakeActionResponseDTO.hx"
						this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
						break;
					}
					
					
					case 705473286:
					{
						#line 1 "src/pf/data/dto/MakeActionResponseDTO.hx"
						this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
				#line 1 "src/pf/data/dto/MakeActionResponseDTO.hx"
				return default(object);
			}
			
		}
		
		
		/// <summary>
		/// Adds pokerRound to the list and then defers to the base.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked
			{
				#line 1 "src/pf/data/dto/MakeActionResponseDTO.hx"
				baseArr.push("pokerRound");
				#line 1 "src/pf/data/dto/MakeActionResponseDTO.hx"
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
