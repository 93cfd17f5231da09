/*
 * Carries the outcome of a purchase verification as a result object: a VerifyPurchaseDTO payload
 * and a VerifyPurchaseResultType tag, added to the state that ControllerResultBase keeps for the
 * controller. A full instance is built through the three-argument constructor, which hands all
 * setup to the static __hx_ctor_ function. __hx_createEmpty builds a bare instance through the
 * EmptyObject constructor, which leaves both fields unset. Name-based access from the haxe runtime
 * goes through __hx_setField and __hx_getField, which handle type and data here and pass any other
 * hash to the base class.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers{
	public class VerifyPurchaseResult : global::sydenor.common.controllers.infra.ControllerResultBase
	{
		public VerifyPurchaseResult(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}
		
		
		/// <summary>
		/// The body does all field setup by calling the static function below with the same
		/// arguments.
		/// </summary>
		public VerifyPurchaseResult(global::sydenor.common.controllers.infra.ControllerBase controller, global::lorvinor.data.dto.VerifyPurchaseDTO d, global::lorvinor.controllers.VerifyPurchaseResultType t) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			global::lorvinor.controllers.VerifyPurchaseResult.__hx_ctor_pf_controllers_VerifyPurchaseResult(this, controller, d, t);
		}
		
		public static void __hx_ctor_pf_controllers_VerifyPurchaseResult(global::lorvinor.controllers.VerifyPurchaseResult __temp_me197, global::sydenor.common.controllers.infra.ControllerBase controller, global::lorvinor.data.dto.VerifyPurchaseDTO d, global::lorvinor.controllers.VerifyPurchaseResultType t)
		{
			// The order matters: data is nulled first, the base initializer then runs with the
			// controller, and only after it returns are d and t stored, so base setup sees data as
			// null.
			__temp_me197.data = null;
			global::sydenor.common.controllers.infra.ControllerResultBase.__hx_ctor_sf_common_controllers_infra_ControllerResultBase(__temp_me197, controller);
			__temp_me197.data = d;
			__temp_me197.type = t;
		}
		
		
		public global::lorvinor.data.dto.VerifyPurchaseDTO data;
		
		public global::lorvinor.controllers.VerifyPurchaseResultType type;
		
		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.controllers.VerifyPurchaseResult(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		/// <summary>
		/// Reads arr positions 0, 1 and 2 as controller, DTO and result type; an element of another
		/// type makes the cast throw InvalidCastException, while null passes through.
		/// </summary>
		public static new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.controllers.VerifyPurchaseResult(((global::sydenor.common.controllers.infra.ControllerBase) (arr[0]) ), ((global::lorvinor.data.dto.VerifyPurchaseDTO) (arr[1]) ), ((global::lorvinor.controllers.VerifyPurchaseResultType) (arr[2]) ));
		}
		
		
		/// <summary>
		/// A value is cast straight to the field's type rather than converted, so a mismatched
		/// value throws. The method returns the value it was given, and any hash not handled here
		/// goes to the base class.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object @value, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1292432058:
					{
						this.type = ((global::lorvinor.controllers.VerifyPurchaseResultType) (@value) );
						return @value;
					}
					
					
					case 1113806378:
					{
						this.data = ((global::lorvinor.data.dto.VerifyPurchaseDTO) (@value) );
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
		/// Returns the field for the two hashes handled here and defers every other hash, including
		/// inherited fields, to the base class.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked
			{
				switch (hash)
				{
					case 1292432058:
					{
						return this.type;
					}
					
					
					case 1113806378:
					{
						return this.data;
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Pushes this class's names before the base class's, so the list starts with type and
		/// data.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("type");
			baseArr.push("data");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
	
	
}
