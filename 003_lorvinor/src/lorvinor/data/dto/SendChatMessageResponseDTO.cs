/*
 * Response record with no data fields. Its __mapFrom and __resolveFrom do nothing, so mapping any
 * data into it leaves the instance unchanged. Its runtime overrides only expose those two methods
 * as closures and dispatch calls to them by hash.
 */
using System;
namespace lorvinor.data.dto{
	public class SendChatMessageResponseDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		
		public SendChatMessageResponseDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public SendChatMessageResponseDTO() {
			unchecked {
				global::lorvinor.data.dto.SendChatMessageResponseDTO.__hx_ctor_pf_data_dto_SendChatMessageResponseDTO(this);
			}
		}
		public static void __hx_ctor_pf_data_dto_SendChatMessageResponseDTO(global::lorvinor.data.dto.SendChatMessageResponseDTO __temp_me313) {
		}
		
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::lorvinor.data.dto.SendChatMessageResponseDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		public static new object __hx_create(global::Array arr) {
			unchecked {
				return new global::lorvinor.data.dto.SendChatMessageResponseDTO();
			}
		}
		
		
		/// <summary>
		/// Ignores both the context and the data.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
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
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Unknown hashes fall through to the base class; the two known ones return null because
		/// both targets are void.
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
		
	}
}
