/*
 * Outer linear-interpolation adapter. Delegate matches Func<double, double, float, double> and
 * calls _27__Fun_2 through the float invoke path, with all three numbers in float slots. The
 * arguments are read from last to first into v, v1 and v2 but forwarded in their original order.
 */
using System;

namespace evtero.ext.utils
{
	public class Animator_linearInterpolation_27__Fun_0 : global::haxe.lang.Function
	{
		public    Animator_linearInterpolation_27__Fun_0(global::haxe.lang.Function intFuncWrapper) : base(3, 1){
			this.intFuncWrapper = intFuncWrapper;
		}
		
		
		public   global::haxe.lang.Function intFuncWrapper;
		
		public override   double __hx_invoke3_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			float v = ( (  (( (__fn_dyn3 == global::haxe.lang.Runtime.undefined) )) ? (((float) (__fn_float3) )) : (((float) (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) ))) );
			double v1 = ( (  (( (__fn_dyn2 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float2 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn2)) ) );
			double v2 = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float1 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) ) );
			return this.Delegate(v2, v1, v);
		}
		
		
		public   double Delegate(double param1, double param2, float param3) {
			return ( (double) (this.intFuncWrapper.__hx_invoke3_f(param1, global::haxe.lang.Runtime.undefined, param2, global::haxe.lang.Runtime.undefined, param3, global::haxe.lang.Runtime.undefined)) );
		}
		
		
	}
}
