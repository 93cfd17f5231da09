/*
 * Holds the outcome of a game controller: a GameResultType in `type`, on top of the base
 * controller result that the base helper fills from the controller. Both public constructors pass
 * EmptyObject.EMPTY to the base constructor, and the two-argument one then runs the static
 * __hx_ctor_pf helper to set up the base part and the type. __hx_create and __hx_createEmpty let
 * the runtime build instances from an argument array or with no arguments. The field get, set and
 * list overrides expose `type` by name and pass every other field to the base class.
 */
namespace lorvinor.controllers {
	public class GameResult : sydenor.common.controllers.infra.ControllerResultBase {
		
		public    GameResult(haxe.lang.EmptyObject empty) : base(haxe.lang.EmptyObject.EMPTY) {
		}
		
		
		public    GameResult(sydenor.common.controllers.infra.ControllerBase controller, lorvinor.controllers.GameResultType t) : base(haxe.lang.EmptyObject.EMPTY) {
			global::lorvinor.controllers.GameResult.__hx_ctor_pf_controllers_GameResult(this, controller, t);
		}
		
		
		/// <summary>
		/// Sets up the base part with the controller first, then stores t on the same instance.
		/// </summary>
		public static   void __hx_ctor_pf_controllers_GameResult(lorvinor.controllers.GameResult __temp_me174, sydenor.common.controllers.infra.ControllerBase controller, lorvinor.controllers.GameResultType t) {
			global::sydenor.common.controllers.infra.ControllerResultBase.__hx_ctor_sf_common_controllers_infra_ControllerResultBase(__temp_me174, controller);
			__temp_me174.type = t;
		}
		
		
		public static new   object __hx_createEmpty() {
			return new global::lorvinor.controllers.GameResult(((haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// arr must hold the controller at index 0 and the GameResultType at index 1; a value of
		/// another type makes the cast throw InvalidCastException.
		/// </summary>
		public static new   object __hx_create(Array arr) {
			return new global::lorvinor.controllers.GameResult(((sydenor.common.controllers.infra.ControllerBase) (arr[0]) ), ((lorvinor.controllers.GameResultType) (arr[1]) ));
		}
		
		
		/// <summary>
		/// Only the case that assigns `type` is handled here; any other hash breaks out of the
		/// switch and goes to the base setter along with the original field name.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1292432058:
				{
					this.type = ((lorvinor.controllers.GameResultType) (value) );
					return value;
				}
				
				
				default:
				{
					break;
				}
				
			}
			
			return base.__hx_setField(field, hash, value, handleProperties);
		}
		
		
		/// <summary>
		/// Returns `type` for its case; any other field is looked up by the base class, which also
		/// decides whether to throw when the field is unknown.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1292432058:
				{
					return this.type;
				}
				
				
				default:
				{
					break;
				}
				
			}
			
			return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
		}
		
		
		/// <summary>
		/// `type` is pushed before the base fields are added, so it comes first in the list.
		/// </summary>
		public override   void __hx_getFields(Array<object> baseArr) {
			baseArr.push("type");
			base.__hx_getFields(baseArr);
		}
		
		
		public global::lorvinor.controllers.GameResultType type;
		
	}
}
