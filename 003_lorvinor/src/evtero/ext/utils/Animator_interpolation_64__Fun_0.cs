/*
 * Outer interpolation adapter. Delegate has the Func<T, T, float, T> shape
 * InterpolateIntervalAction wants. It passes the start value, end value and progress to
 * _64__Fun_2, with the two values boxed in object slots and the progress in the float slot. The
 * boxed result is then cast back to T.
 */
using System;

namespace evtero.ext.utils
{
	public class Animator_interpolation_64__Fun_0<T> : global::haxe.lang.Function
	{
		public    Animator_interpolation_64__Fun_0(global::haxe.lang.Function intFuncWrapper) : base(3, 0){
			this.intFuncWrapper = intFuncWrapper;
		}
		
		
		public   global::haxe.lang.Function intFuncWrapper;
		
		public override   object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			// Reads the arguments from last to first into v, v1 and v2, but Delegate gets them as
			// first, second, third, so their order is kept.
			float v = ( (  (( (__fn_dyn3 == global::haxe.lang.Runtime.undefined) )) ? (((float) (__fn_float3) )) : (((float) (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) ))) );
			T v1 = ( (  (( (__fn_dyn2 == global::haxe.lang.Runtime.undefined) )) ? (global::haxe.lang.Runtime.genericCast<T>(((object) (__fn_float2) ))) : (global::haxe.lang.Runtime.genericCast<T>(__fn_dyn2)) ) );
			T v2 = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (global::haxe.lang.Runtime.genericCast<T>(((object) (__fn_float1) ))) : (global::haxe.lang.Runtime.genericCast<T>(__fn_dyn1)) ) );
			return this.Delegate(v2, v1, v);
		}
		
		
		public   T Delegate(T param1, T param2, float param3) {
			return global::haxe.lang.Runtime.genericCast<T>(this.intFuncWrapper.__hx_invoke3_o(0.0, ((object) (param1) ), 0.0, ((object) (param2) ), param3, global::haxe.lang.Runtime.undefined));
		}
		
		
	}
}
