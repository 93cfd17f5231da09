namespace lorvinor.controllers {
	/// <summary>
	/// Continuation run when the purchase offered on a short balance has ended: the last step, so
	/// only a faulted or cancelled task has something left to do, handing its error on.
	/// </summary>
	public class GameTableController_joinNewTable_33__Fun_5 : global::haxe.lang.Function {
		public GameTableController_joinNewTable_33__Fun_5(global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, task.get_error());
			}
			
			return default(object);
		}
		
		
		public global::haxe.lang.Function ___tryCatch;
		
	}
}
