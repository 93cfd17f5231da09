/*
 * Keeps, in its controller field, the controller the result belongs to. Besides the usual
 * constructor, it can be made through __hx_createEmpty, which leaves controller null, or through
 * __hx_create, which takes the controller from the first element of an array.
 */
namespace sydenor.common.controllers.infra
{
	/// <summary>
	/// What a controller finished with; it remembers the controller that made it.
	/// </summary>
	public class ControllerResultBase : global::haxe.lang.HxObject
	{
		public ControllerResultBase(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public ControllerResultBase(global::sydenor.common.controllers.infra.ControllerBase controller)
		{
			global::sydenor.common.controllers.infra.ControllerResultBase.__hx_ctor_sf_common_controllers_infra_ControllerResultBase(this, controller);
		}
		
		
		public static void __hx_ctor_sf_common_controllers_infra_ControllerResultBase(global::sydenor.common.controllers.infra.ControllerResultBase __temp_me1, global::sydenor.common.controllers.infra.ControllerBase controller)
		{
			__temp_me1.controller = controller;
		}
		
		
		public static object __hx_createEmpty()
		{
			return new global::sydenor.common.controllers.infra.ControllerResultBase(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static object __hx_create(global::Array arr)
		{
			// The first element is cast to ControllerBase, so a value of any other type throws
			// InvalidCastException.
			return new global::sydenor.common.controllers.infra.ControllerResultBase(((global::sydenor.common.controllers.infra.ControllerBase) (arr[0]) ));
		}
		
		
		public global::sydenor.common.controllers.infra.ControllerBase controller;
		
	}
}
