/*
 * Forwards each interpolated double to the caller's action in the float slot. The undefined object
 * slot tells the receiver to read the float slot.
 */
namespace evtero.ext.utils
{
	public class Animator_linearInterpolation_27__Fun_1 : global::haxe.lang.Function
	{
		public    Animator_linearInterpolation_27__Fun_1(global::haxe.lang.Function action1) : base(1, 0){
			this.action1 = action1;
		}
		
		
		public   global::haxe.lang.Function action1;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			double v = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float1 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) ) );
			this.action1.__hx_invoke1_o(v, global::haxe.lang.Runtime.undefined);
			return null;
		}
		
		
	}
}
