/*
 * Subclass of the reserved-player record that adds no fields and whose mapping overrides only
 * forward to the parent, so it maps Id exactly as the parent does. The public constructor chains
 * to the parent's empty constructor and then runs the parent's static initializer itself. As a
 * result, field setup happens in the same order as for a parent instance.
 */
using System;
namespace lorvinor.data.dto{
	public class ReservedPlayerInTableDTO : global::lorvinor.data.dto.ReservedPlayerDTO {
		
		public ReservedPlayerInTableDTO(global::haxe.lang.EmptyObject empty) : base(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) )) {
		}
		
		public ReservedPlayerInTableDTO() : base(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) )) {
			unchecked {
				global::lorvinor.data.dto.ReservedPlayerInTableDTO.__hx_ctor_pf_data_dto_ReservedPlayerInTableDTO(this);
			}
		}
		public static void __hx_ctor_pf_data_dto_ReservedPlayerInTableDTO(global::lorvinor.data.dto.ReservedPlayerInTableDTO __temp_me311) {
			global::lorvinor.data.dto.ReservedPlayerDTO.__hx_ctor_pf_data_dto_ReservedPlayerDTO(__temp_me311);
		}
		
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::lorvinor.data.dto.ReservedPlayerInTableDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		public static new object __hx_create(global::Array arr) {
			unchecked {
				return new global::lorvinor.data.dto.ReservedPlayerInTableDTO();
			}
		}
		
		
		/// <summary>
		/// Forwards unchanged, so after mapping only Id is set.
		/// </summary>
		public override void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			unchecked {
				{
					base.__mapFrom(((global::coma.mapper.DataMapper) (__context) ), ((object) (__data) ));
				}
				
			}
		}
		
		
		public override void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
			unchecked {
				{
					base.__resolveFrom(((global::coma.mapper.DataMapper) (__context) ), ((object) (__data) ));
				}
				
			}
		}
		
		
		/// <summary>
		/// Serves the two mapping closures again. Each closure binds this instance, so invoking one
		/// reaches these overrides through virtual dispatch.
		/// </summary>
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
		
	}
}
