/*
 * Two one-argument function objects map a progress value through the same elastic ease-out curve
 * with 0.8 as its second argument; each reads its input from either a plain double or a boxed
 * value and returns the eased result at float precision.
 */
using haxe.lang;
using Evtero.Utils.Tweeners;

namespace sydenor.common.ui.viewcontext {
	using Function  = haxe.lang.Function;
	
	public class ShowingBehaviorHelper_scale_107__Fun : haxe.lang.Function {
		public    static   new sydenor.common.ui.viewcontext.ShowingBehaviorHelper_scale_107__Fun __hx_current;
		
		public ShowingBehaviorHelper_scale_107__Fun() : base(1, 1) {
		}
		
		
		public override   double __hx_invoke1_f(double __fn_float1, object __fn_dyn1) {
			// The boxed argument is used unless it is the runtime's undefined marker, in which
			// case the plain double is taken.
			double t1 = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((double) (__fn_float1) )) : global::haxe.lang.Runtime.toDouble(((object) (__fn_dyn1) )));
			// Input and result both pass through float, so the returned double carries only single
			// precision.
			return ((float) (Elastic.EaseOutOnUnitInterval(((float) (t1) ), ((float) (0.8) ))) );
		}
		
	}
	public class ShowingBehaviorHelper_fade_143__Fun : haxe.lang.Function {
		public    static   new sydenor.common.ui.viewcontext.ShowingBehaviorHelper_fade_143__Fun __hx_current;
		
		public ShowingBehaviorHelper_fade_143__Fun() : base(1, 1) {
		}
		
		
		public override   double __hx_invoke1_f(double __fn_float1, object __fn_dyn1) {
			// Same input selection and easing as the scale function, so both curves stay
			// identical.
			double t3 = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((double) (__fn_float1) )) : global::haxe.lang.Runtime.toDouble(((object) (__fn_dyn1) )));
			return ((float) (Elastic.EaseOutOnUnitInterval(((float) (t3) ), ((float) (0.8) ))) );
		}
		
	}
}
