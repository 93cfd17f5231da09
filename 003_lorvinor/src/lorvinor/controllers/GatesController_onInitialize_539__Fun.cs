/*
 * Zero-argument function that, when invoked, throws the captured err after passing it through
 * HaxeException.wrap.
 */
namespace lorvinor.controllers {
	public class GatesController_onInitialize_539__Fun : haxe.lang.Function {
		
		public    GatesController_onInitialize_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public override   object __hx_invoke0_o() {
			throw haxe.lang.HaxeException.wrap(this.err);
		}
		
		
		public    object err;
		
	}
}
