/*
 * Inner interpolation adapter. It calls the caller's interpolationFunc with the start value, end
 * value and progress, in that order. Values of T go in object slots, and the progress goes in the
 * float slot with an undefined object slot. The result is cast to T.
 */
namespace evtero.ext.utils
{
	public class Animator_interpolation_64__Fun_2<T> : global::haxe.lang.Function
	{
		public    Animator_interpolation_64__Fun_2(global::haxe.lang.Function intFunc) : base(3, 0){
			this.intFunc = intFunc;
		}
		
		
		public   global::haxe.lang.Function intFunc;
		
		public override   object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			// The progress is narrowed to float even though the slot carries a double.
			float v = ( (  (( (__fn_dyn3 == global::haxe.lang.Runtime.undefined) )) ? (((float) (__fn_float3) )) : (((float) (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) ))) );
			T v1 = ( (  (( (__fn_dyn2 == global::haxe.lang.Runtime.undefined) )) ? (global::haxe.lang.Runtime.genericCast<T>(((object) (__fn_float2) ))) : (global::haxe.lang.Runtime.genericCast<T>(__fn_dyn2)) ) );
			T v2 = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (global::haxe.lang.Runtime.genericCast<T>(((object) (__fn_float1) ))) : (global::haxe.lang.Runtime.genericCast<T>(__fn_dyn1)) ) );
			return global::haxe.lang.Runtime.genericCast<T>(this.intFunc.__hx_invoke3_o(0.0, ((object) (v2) ), 0.0, ((object) (v1) ), v, global::haxe.lang.Runtime.undefined));
		}
		
		
	}
}
