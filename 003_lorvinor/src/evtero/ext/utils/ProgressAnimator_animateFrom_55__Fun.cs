/*
 * Linear function that ProgressAnimator hands to Animator.interpolation. It reads the start value,
 * end value and progress, and narrows each to float. It returns
 * MathHelper.LinearFloatInterpolationDelegate's result widened back to double. It holds no state,
 * so animateFrom keeps one instance, created on first use, in __hx_current and reuses it.
 */
using Evtero.Utils;

namespace evtero.ext.utils
{
	public class ProgressAnimator_animateFrom_55__Fun : global::haxe.lang.Function
	{
		public    ProgressAnimator_animateFrom_55__Fun() : base(3, 1){
		}
		
		
		public   static  global::evtero.ext.utils.ProgressAnimator_animateFrom_55__Fun __hx_current;
		
		public override   double __hx_invoke3_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			double v = ( (  (( (__fn_dyn3 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float3 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) ) );
			double v1 = ( (  (( (__fn_dyn2 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float2 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn2)) ) );
			double v2 = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float1 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) ) );
			return Evtero.Utils.MathHelper.LinearFloatInterpolationDelegate.Invoke(( ( float )(v2) ),( ( float )(v1) ),( ( float )(v) ));
		}
		
		
	}
}
