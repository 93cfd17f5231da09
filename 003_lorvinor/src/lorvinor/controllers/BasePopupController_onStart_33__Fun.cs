/*
 * A one-argument continuation for a finished hxasync task. A faulted or cancelled task sends its
 * error to the captured error handler; otherwise the unwrapped result goes to the popup
 * controller's complete method.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers{
		public class BasePopupController_onStart_33__Fun<P, T> : haxe.lang.Function {
		public BasePopupController_onStart_33__Fun(sm.shared.BasePopupController<T, P> _g, haxe.lang.Function ___tryCatch) : base(1, 0) {
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override global::System.Object __hx_invoke1_o(double __fn_float1, global::System.Object __fn_dyn1) {
			// The task arrives in the dynamic slot unless that slot holds the undefined marker, in
			// which case the float slot is cast instead.
			hxasync.Task<T> d = ((hxasync.Task<T>) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((hxasync.Task<T>) (((hxasync.Task<T>) (object) (__fn_float1)) )) : ((hxasync.Task<T>) (__fn_dyn1)) ));
			if (d.get_isFaulted() || d.get_isCancelled()) {
				((haxe.lang.Function) (this.___tryCatch) ).__hx_invoke1_o(((double) (0) ), d.get_error());
			}
			else {
				global::haxe.lang.Null<T> result = d.get_result();
				this._g.@complete(result.@value);
			}
			
			return null;
		}
		
		
		public sm.shared.BasePopupController<T, P> _g;
		
		public haxe.lang.Function ___tryCatch;
		
	}


}
