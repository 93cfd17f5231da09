/*
 * Final step of the closeGates sequence: it logs that the gates closed, completes the controller
 * with Unit.NOTHING and gives it a new result source.
 */
namespace lorvinor.controllers {
	public class GatesController_closeGates_60__Fun : haxe.lang.Function {
		
		public    GatesController_closeGates_60__Fun(lorvinor.controllers.GatesController _gthis) : base(0, 0) {
			this._g = _gthis;
		}
		
		
		public override   object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate() {
			// err is always null here, and adding null to a string adds nothing, so the log text
			// is exactly "[TalleNo] Gates closed".
			object res = default(object);
			object err = res;
			string _g = default(string);
			_g = ( ( ( ( "" + "[" ) + "TalleNo" ) + "] " ) + "Gates closed" );
			string text = ( ( _g + ( (( err == default(object) )) ? (( "" + default(object) )) : (( "" + ( ( "\nException: " + global::Std.@string(err) ) ) )) ) ) );
			global::lorvinor.log.PFLog.LOGS.push(text);
			// Keeps PFLog.LOGS at no more than 150 entries by dropping the oldest entry after a
			// push goes over the limit.
			if ((( global::lorvinor.log.PFLog.LOGS.length > 150 ))) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			
			this._g.complete(global::Unit.NOTHING);
			// A new, unfinished source takes the place of the one just completed, so the next gate
			// sequence has a source to complete.
			this._g._resultSource = new hxasync.TaskCompletionSource<Unit>(((hxasync.cancellation.CancellationTokenSource) (default(haxe.lang.Null<haxe.lang.EmptyObject>)) ));
		}
		
		
		public    lorvinor.controllers.GatesController _g;
		
	}
}
