/*
 * Callback passed to the fade helper. It stores the FadeSceneObject it receives in slot 0 of the
 * shared fade array, which build reads right after the helper returns so it can add that node.
 */
namespace sydenor.common.ui.viewcontext {
	public class ShowingBehaviorBuilder_build_117__Fun : haxe.lang.Function {
		public evtero.ext.scene.FadeSceneObject[] fade;
		public ShowingBehaviorBuilder_build_117__Fun(evtero.ext.scene.FadeSceneObject[] fade) : base(1, 0) {
			{
				this.fade = fade;
			}
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			evtero.ext.scene.FadeSceneObject fadeSceneObject = ( ( __fn_dyn1 == haxe.lang.Runtime.undefined ) ? ((evtero.ext.scene.FadeSceneObject) (((object) (((double) (__fn_float1) ))) )) : ((evtero.ext.scene.FadeSceneObject) (((evtero.ext.scene.FadeSceneObject) (__fn_dyn1) ))) );
			fade[0] = fadeSceneObject;
			return null;
		}
		
	}
}
