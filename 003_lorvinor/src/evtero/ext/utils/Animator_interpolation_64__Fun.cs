/*
 * Outermost value callback for interpolation. The Action<T> given to the action points at
 * Delegate, which boxes each value and forwards it to _64__Fun_1 in the object slot.
 */
using System;

namespace evtero.ext.utils
{
	public class Animator_interpolation_64__Fun<T> : global::haxe.lang.Function
	{
		public    Animator_interpolation_64__Fun(global::haxe.lang.Function actionWrapper) : base(1, 0){
			this.actionWrapper = actionWrapper;
		}
		
		
		public   global::haxe.lang.Function actionWrapper;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The float-slot branch covers calls through the Haxe invoke path that pass an unboxed
			// number.
			T v = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (global::haxe.lang.Runtime.genericCast<T>(((object) (__fn_float1) ))) : (global::haxe.lang.Runtime.genericCast<T>(__fn_dyn1)) ) );
			this.Delegate(v);
			return null;
		}
		
		
		public   void Delegate(T param1) {
			this.actionWrapper.__hx_invoke1_o(0.0, ((object) (param1) ));
		}
		
		
	}
}
