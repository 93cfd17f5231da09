
/*
 * Wraps another function so the error can be handed on from an async chain, taking the error from
 * whichever argument slot carries it.
 */
namespace lorvinor.serverpopup.inapp {
	public class InAppActionController_procceedAction_365__Fun : global::haxe.lang.Function {
		public InAppActionController_procceedAction_365__Fun(global::haxe.lang.Function f) : base(1, 0) {
			this.f = f;
		}

		public global::haxe.lang.Function f;

		/// <summary>
		/// Hands the error to the wrapped handler.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			this.f.__hx_invoke1_o(0.0, err);
			return default(object);
		}
	}
}


