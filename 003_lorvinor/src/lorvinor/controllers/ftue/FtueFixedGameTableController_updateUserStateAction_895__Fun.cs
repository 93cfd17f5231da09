/*
 * Deferred action that, when invoked with no arguments, logs an update line to the shared PFLog
 * buffer. It then passes the player state given at creation to the controller's updateUserState.
 */
using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	public class FtueFixedGameTableController_updateUserStateAction_895__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_updateUserStateAction_895__Fun(int playerState, global::lorvinor.controllers.ftue.FtueFixedGameTableController _g) : base(0, 0) {
			this.playerState = playerState;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			{
				object e = default(object);
				object noneInferenceVar = e;
				string e2 = default(string);
				e2 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "Update USER STATE"), ((noneInferenceVar != null) ? ("\nException: " + global::Std.@string(noneInferenceVar)) : ( string.Empty )));
				global::lorvinor.log.PFLog.LOGS.push(e2);
				// The log buffer is held to 150 entries; once it goes over that count the oldest
				// entry is shifted off, before the state update runs.
				if ((global::lorvinor.log.PFLog.LOGS.length > 150)) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				this._g.updateUserState(this.playerState);
			}
		}
		
		
		public int playerState;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController _g;
		
	}
}
