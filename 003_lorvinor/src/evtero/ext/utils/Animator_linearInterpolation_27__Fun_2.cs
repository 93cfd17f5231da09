/*
 * Inner linear-interpolation adapter. It forwards the start value, end value and progress to the
 * shared linear function through float slots and returns its double result unchanged. The progress
 * arrives as a double but is narrowed to float first.
 */
namespace evtero.ext.utils
{
	public class Animator_linearInterpolation_27__Fun_2 : global::haxe.lang.Function
	{
		public    Animator_linearInterpolation_27__Fun_2(global::haxe.lang.Function intFunc) : base(3, 1){
			this.intFunc = intFunc;
		}
		
		
		public   global::haxe.lang.Function intFunc;
		
		public override   double __hx_invoke3_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			float v = ( (  (( (__fn_dyn3 == global::haxe.lang.Runtime.undefined) )) ? (((float) (__fn_float3) )) : (((float) (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) ))) );
			double v1 = ( (  (( (__fn_dyn2 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float2 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn2)) ) );
			double v2 = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float1 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) ) );
			return this.intFunc.__hx_invoke3_f(v2, global::haxe.lang.Runtime.undefined, v1, global::haxe.lang.Runtime.undefined, v, global::haxe.lang.Runtime.undefined);
		}
		
		
	}
}
