/*
 * Final step of closeLoginGates: it completes the controller with Unit.NOTHING and then swaps in a
 * new result source, and unlike the closeGates and openGates callbacks it writes no log line.
 */
namespace lorvinor.controllers {
	public class GatesController_closeLoginGates_53__Fun : haxe.lang.Function {
		
		public    GatesController_closeLoginGates_53__Fun(lorvinor.controllers.GatesController _gthis) : base(0, 0) {
			this._g = _gthis;
		}
		
		
		public override   object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate() {
			this._g.complete(global::Unit.NOTHING);
			this._g._resultSource = new hxasync.TaskCompletionSource<Unit>(((hxasync.cancellation.CancellationTokenSource) (default(haxe.lang.Null<haxe.lang.EmptyObject>)) ));
		}
		
		
		public    lorvinor.controllers.GatesController _g;
		
	}
}
