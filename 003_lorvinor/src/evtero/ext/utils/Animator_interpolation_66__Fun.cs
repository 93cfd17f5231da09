/*
 * Outer time-function adapter for interpolation. Delegate is the Func<float, float> set as
 * TimeFunction; it passes the time to _66__Fun_0 in the float slot and narrows the double result
 * back to float.
 */
using System;

namespace evtero.ext.utils
{
	public class Animator_interpolation_66__Fun : global::haxe.lang.Function
	{
		public    Animator_interpolation_66__Fun(global::haxe.lang.Function withTimeFunctionWrapper) : base(1, 1){
			this.withTimeFunctionWrapper = withTimeFunctionWrapper;
		}
		
		
		public   global::haxe.lang.Function withTimeFunctionWrapper;
		
		public override   double __hx_invoke1_f(double __fn_float1, object __fn_dyn1) {
			float v = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (((float) (__fn_float1) )) : (((float) (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) ))) );
			return ( (float) (this.Delegate(v)) );
		}
		
		
		public   float Delegate(float param1) {
			return ( (float) (this.withTimeFunctionWrapper.__hx_invoke1_f(param1, global::haxe.lang.Runtime.undefined)) );
		}
		
		
	}
}
