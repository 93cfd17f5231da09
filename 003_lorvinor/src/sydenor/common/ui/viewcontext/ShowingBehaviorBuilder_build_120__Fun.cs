/*
 * Callback passed to the fade helper. The function it receives replaces slot 0 of the shared
 * setChildAction array, so build adds the animation node at its end through that function.
 */
namespace sydenor.common.ui.viewcontext {
	public class ShowingBehaviorBuilder_build_120__Fun : haxe.lang.Function {
		public haxe.lang.Function[] setChildAction;
		public ShowingBehaviorBuilder_build_120__Fun(haxe.lang.Function[] setChildAction) : base(1, 0) {
			{
				this.setChildAction = setChildAction;
			}
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			unchecked {
				haxe.lang.Function newSetChild = ( ( __fn_dyn1 == haxe.lang.Runtime.undefined ) ? ((haxe.lang.Function) (((object) (((double) (__fn_float1) ))) )) : ((haxe.lang.Function) (((haxe.lang.Function) (__fn_dyn1) ))) );
				setChildAction[0] = newSetChild;
				return null;
			}
		}
		
	}
}
