/*
 * Forwards one T value from the interpolation chain to the caller's action, boxed in the object
 * slot with 0.0 in the float slot.
 */
namespace evtero.ext.utils
{
	public class Animator_interpolation_64__Fun_1<T> : global::haxe.lang.Function
	{
		public    Animator_interpolation_64__Fun_1(global::haxe.lang.Function action1) : base(1, 0){
			this.action1 = action1;
		}
		
		
		public   global::haxe.lang.Function action1;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// Float-slot values are boxed back to object before the cast to T.
			T v = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (global::haxe.lang.Runtime.genericCast<T>(((object) (__fn_float1) ))) : (global::haxe.lang.Runtime.genericCast<T>(__fn_dyn1)) ) );
			this.action1.__hx_invoke1_o(0.0, ((object) (v) ));
			return null;
		}
		
		
	}
}
