/*
 * Per-frame value callback for ProgressAnimator.animateFrom. It adds the start value, held in
 * last, to the interpolated offset and reports the sum through the owner's _valueChangedAction. It
 * then calls onEnd once the sum is within 0.00001 of the target.
 */
using System;

namespace evtero.ext.utils
{
	public class ProgressAnimator_animateFrom_49__Fun : global::haxe.lang.Function
	{
		public    ProgressAnimator_animateFrom_49__Fun(double to, double last, global::evtero.ext.utils.ProgressAnimator _g) : base(1, 0){
			this.to = to;
			this.last = last;
			this._g = _g;
		}
		
		
		public   double to;
		
		public   double last;
		
		public global:: evtero.ext.utils.ProgressAnimator _g;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			double v0 = ( (  (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) )) ? (( __fn_float1 )) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) ) );
			double v = ( this.last + v0 );
			this._g._valueChangedAction.__hx_invoke1_o(v, global::haxe.lang.Runtime.undefined);
			// The tolerance allows for rounding along the float interpolation path; with to = 50,
			// a final sum of 50.000001 still counts as the end.
			if (( ( this._g._onEnd != null ) && ( System.Math.Abs(( v - this.to )) < 0.00001f ) )) {
				this._g._onEnd.__hx_invoke0_o();
			}
			return null;
		}
		
		
	}
}
