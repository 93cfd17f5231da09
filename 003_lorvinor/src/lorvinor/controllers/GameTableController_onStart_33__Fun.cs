namespace lorvinor.controllers {
	/// <summary>
	/// Continuation run when the long action has ended at the end of onStart: the last step, so
	/// only a faulted or cancelled task has something left to do, handing its error on.
	/// </summary>
	public class GameTableController_onStart_33__Fun : global::haxe.lang.Function {
		public GameTableController_onStart_33__Fun(global::haxe.lang.Function handleError) : base(1, 0) {
			this.handleError = handleError;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.handleError.__hx_invoke1_o(0.0, task.get_error());
			}
			
			return default(object);
		}
		
		
		public global::haxe.lang.Function handleError;
		
	}
}
