/*
 * Zero-argument function that, when invoked, throws the captured err after passing it through
 * HaxeException.wrap.
 */
namespace lorvinor.controllers {
	public class GetDivisionCompetitorsController_onStart_539__Fun : haxe.lang.Function {
		
		public    GetDivisionCompetitorsController_onStart_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public override   object __hx_invoke0_o() {
			throw haxe.lang.HaxeException.wrap(this.err);
		}
		
		
		public    object err;
		
	}
}
