/*
 * Outermost value callback for linearInterpolation. Delegate is the Action<double> given to the
 * action. It passes each double to _27__Fun_1 in the float slot with the object slot undefined, so
 * no boxing is needed.
 */
using System;

namespace evtero.ext.utils
{
	public class Animator_linearInterpolation_27__Fun : global::haxe.lang.Function
	{
		public    Animator_linearInterpolation_27__Fun(global::haxe.lang.Function actionWrapper) : base(1, 0){
			this.actionWrapper = actionWrapper;
		}
		
		
		public   global::haxe.lang.Function actionWrapper;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			double v = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float1 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) ) );
			this.Delegate(v);
			return null;
		}
		
		
		public   void Delegate(double param1) {
			this.actionWrapper.__hx_invoke1_o(param1, global::haxe.lang.Runtime.undefined);
		}
		
		
	}
}
