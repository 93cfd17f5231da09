/*
 * Callback that the builder's constructor passes to ShowingBehaviorHelper.animationObject. It
 * stores the ContainerNode it receives as the builder's _animationSceneObject, which build later
 * gives to the scale helper and to the final add-child call. A later call overwrites the stored
 * node.
 */
namespace sydenor.common.ui.viewcontext {
	public class ShowingBehaviorBuilder_new_49__Fun : haxe.lang.Function {
		public sydenor.common.ui.viewcontext.ShowingBehaviorBuilder _g;
		public ShowingBehaviorBuilder_new_49__Fun(sydenor.common.ui.viewcontext.ShowingBehaviorBuilder _g) : base(1, 0) {
			{
				this._g = _g;
			}
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			unchecked {
				global::Evtero.Scene.V3.ContainerNode newChild = ( ( __fn_dyn1 == haxe.lang.Runtime.undefined ) ? ((global::Evtero.Scene.V3.ContainerNode) (((object) (((double) (__fn_float1) ))) )) : ((global::Evtero.Scene.V3.ContainerNode) (((global::Evtero.Scene.V3.ContainerNode) (__fn_dyn1) ))) );
				_g._animationSceneObject = newChild;
				return null;
			}
		}
		
	}
}
