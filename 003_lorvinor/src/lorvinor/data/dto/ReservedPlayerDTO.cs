/*
 * Maps a single string Id out of loosely typed data under the coma.mapper IMappedData contract,
 * and exposes it to the haxe.lang runtime by name. __mapFrom copies Id only when the source has
 * that field, and __resolveFrom does nothing. The getter hands out the two mapping methods as
 * closures bound to this instance, and __hx_invokeField calls them from an argument array.
 */
using System;
namespace lorvinor.data.dto{
	public class ReservedPlayerDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		public ReservedPlayerDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public ReservedPlayerDTO() {
			unchecked {
				global::lorvinor.data.dto.ReservedPlayerDTO.__hx_ctor_pf_data_dto_ReservedPlayerDTO(this);
			}
		}
		public static void __hx_ctor_pf_data_dto_ReservedPlayerDTO(global::lorvinor.data.dto.ReservedPlayerDTO __temp_me310) {
		}
		
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::lorvinor.data.dto.ReservedPlayerDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		public static new object __hx_create(global::Array arr) {
			unchecked {
				return new global::lorvinor.data.dto.ReservedPlayerDTO();
			}
		}
		
		
		/// <summary>
		/// Copies Id as a string only when the source data has a field named Id; otherwise Id keeps
		/// its previous value, which is null on a new instance.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			unchecked {
				if (global::Reflect.hasField(__data, "Id")) {
					this.Id = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Id", 16379, false));
				}
				else {
				}
				
			}
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 16379:
					{
						this.Id = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 16379:
					{
						return this.Id;
					}
					
					
					case 662047574:
					{
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Runs a by-name call: dynargs[0] is cast to DataMapper and dynargs[1] is passed through
		/// as the data. Both mapping methods are void, so a matched call returns null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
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
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
				return null;
			}
		}
		
		
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("Id");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
		
		public string Id;
		
	}
}
