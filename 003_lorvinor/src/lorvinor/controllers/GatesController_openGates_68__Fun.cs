/*
 * Final step of the openGates sequence: it logs "[TalleNo] Gates opened", with no Exception suffix
 * because err is always null, and trims PFLog.LOGS to 150 entries. It then completes the
 * controller with Unit.NOTHING.
 */
namespace lorvinor.controllers {
	public class GatesController_openGates_68__Fun : haxe.lang.Function {
		
		public    GatesController_openGates_68__Fun(lorvinor.controllers.GatesController _gthis) : base(0, 0) {
			this._g = _gthis;
		}
		
		
		public override   object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate() {
			object res = default(object);
			object err = res;
			string _g = default(string);
			_g = ( ( ( ( "" + "[" ) + "TalleNo" ) + "] " ) + "Gates opened" );
			string text = ( ( _g + ( (( err == default(object) )) ? (( "" + default(object) )) : (( "" + ( ( "\nException: " + global::Std.@string(err) ) ) )) ) ) );
			global::lorvinor.log.PFLog.LOGS.push(text);
			if ((( global::lorvinor.log.PFLog.LOGS.length > 150 ))) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			
			this._g.complete(global::Unit.NOTHING);
			// The source is replaced after complete, which leaves an unfinished source for the
			// next gate sequence to complete.
			this._g._resultSource = new hxasync.TaskCompletionSource<Unit>(((hxasync.cancellation.CancellationTokenSource) (default(haxe.lang.Null<haxe.lang.EmptyObject>)) ));
		}
		
		
		public    lorvinor.controllers.GatesController _g;
		
	}
}
