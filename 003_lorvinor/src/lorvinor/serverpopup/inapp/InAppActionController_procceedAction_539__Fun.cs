/*
 * Two function objects that pass an error on later instead of at once. The 534 object takes the
 * error and schedules the 539 object through TimerUtil.delay with a delay of 0. The 539 object
 * holds that error and throws it, wrapped in a HaxeException, when invoked.
 */
namespace lorvinor.serverpopup.inapp {
	public class InAppActionController_procceedAction_539__Fun : global::haxe.lang.Function {
		
		public InAppActionController_procceedAction_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public object err;
		
		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		
	}
}


namespace lorvinor.serverpopup.inapp {
	public class InAppActionController_procceedAction_534__Fun : global::haxe.lang.Function {
		
		public InAppActionController_procceedAction_534__Fun() : base(1, 0) {
		}
		
		
		public static global::lorvinor.serverpopup.inapp.InAppActionController_procceedAction_534__Fun __hx_current;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// Takes the value from the float slot when the dynamic slot is undefined, and from the
			// dynamic slot otherwise.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			global::hxasync.utils.TimerUtil.delay(new global::lorvinor.serverpopup.inapp.InAppActionController_procceedAction_539__Fun(err), 0);
			return default(object);
		}
		
	}
}
