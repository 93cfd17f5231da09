/*
 * Linear function used by Animator.linearInterpolation. It takes the start value, end value and
 * progress, narrows all three to float, and returns MathHelper.LinearFloatInterpolationDelegate's
 * result as a double. Values that need more than float precision therefore lose digits.
 */
using Evtero.Utils;

namespace evtero.ext.utils
{
	public class Animator_linearInterpolation_27__Fun_3 : global::haxe.lang.Function
	{
		public    Animator_linearInterpolation_27__Fun_3() : base(3, 1){
		}
		
		
		/// <summary>
		/// Set on first use by linearInterpolation; the function captures no state, so one instance
		/// serves every caller.
		/// </summary>
		public   static  global::evtero.ext.utils.Animator_linearInterpolation_27__Fun_3 __hx_current;
		
		public override   double __hx_invoke3_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			double v = ( (  (( (__fn_dyn3 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float3 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) ) );
			double v1 = ( (  (( (__fn_dyn2 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float2 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn2)) ) );
			double v2 = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float1 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) ) );
			return Evtero.Utils.MathHelper.LinearFloatInterpolationDelegate.Invoke(( ( float )(v2) ),( ( float )(v1) ),( ( float )(v) ));
		}
		
		
	}
}
