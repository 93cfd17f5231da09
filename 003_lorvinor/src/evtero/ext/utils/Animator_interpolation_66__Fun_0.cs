/*
 * Calls the caller's timeFunc with a float time through the float invoke path and returns the
 * result as float. The result is narrowed both here and in _66__Fun.
 */
namespace evtero.ext.utils
{
	public class Animator_interpolation_66__Fun_0 : global::haxe.lang.Function
	{
		public    Animator_interpolation_66__Fun_0(global::haxe.lang.Function func) : base(1, 1){
			this.func = func;
		}
		
		
		public   global::haxe.lang.Function func;
		
		public override   double __hx_invoke1_f(double __fn_float1, object __fn_dyn1) {
			float v = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (((float) (__fn_float1) )) : (((float) (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) ))) );
			return ( (float) (this.func.__hx_invoke1_f(v, global::haxe.lang.Runtime.undefined)) );
		}
		
		
	}
}
