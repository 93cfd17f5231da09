/*
 * Deferred action that pushes a fixed list of players onto the tutorial table scene. When invoked
 * with no arguments it logs a header line, then walks the players array in order. For each seated
 * player it logs a line and forces the scene's state for that table position. Every log line goes
 * into the shared PFLog.LOGS buffer, which is trimmed to 150 entries.
 */
using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	public class FtueFixedGameTableController_forceUpdatePlayersStateAction_882__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_forceUpdatePlayersStateAction_882__Fun(global::Array<object> players, global::lorvinor.controllers.ftue.FtueFixedGameTableController _g1) : base(0, 0) {
			this.players = players;
			this._g1 = _g1;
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
				e2 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "FORCE UPDATE PLAYERS:"), ((noneInferenceVar != null) ? ("\nException: " + global::Std.@string(noneInferenceVar)) : ( string.Empty )));
				global::lorvinor.log.PFLog.LOGS.push(e2);
				// Keeps the shared log buffer at 150 entries at most: after the 151st push the
				// oldest entry is shifted off, so the buffer holds only the most recent lines.
				if ((global::lorvinor.log.PFLog.LOGS.length > 150)) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				int i = 0;
				global::Array<object> players = this.players;
				while ((i < ((global::Array<object>) (players) ).length)) {
					// Each element is cast to PlayerInTableDTO, and i is advanced before the seat
					// check so that skipped players still move the loop on.
					global::lorvinor.data.dto.PlayerInTableDTO p = ((global::lorvinor.data.dto.PlayerInTableDTO) (players[i]) );
					i++;
					// A player with a negative table position or a negative seat is skipped, so it
					// is neither logged nor pushed to the scene.
					if (((p.tablePosition >= 0) && (p.Seat >= 0))) {
						object e4 = default(object);
						object noneInferenceVar1 = e4;
						string e6 = default(string);
						e6 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("PLAYER #", global::haxe.lang.Runtime.toString(p.tablePosition)), " ("), global::haxe.lang.Runtime.toString(p.CyteDexerId)), "): "), global::haxe.lang.Runtime.toString(p.InitialStack))), ((noneInferenceVar1 != null) ? ("\nException: " + global::Std.@string(noneInferenceVar1)) : ( string.Empty )));
						global::lorvinor.log.PFLog.LOGS.push(e6);
						if ((global::lorvinor.log.PFLog.LOGS.length > 150)) {
							global::lorvinor.log.PFLog.LOGS.shift();
						}
						
						// The stack shown comes from InitialStack and card visibility from
						// HasCards; the last argument passes true as a nullable flag that has a
						// value.
						this._g1._gameScene.forceUpdatePlayerState(p.tablePosition, p.InitialStack, p.HasCards, new global::haxe.lang.Null<bool>(true, true));
					}
					
				}
				
			}
		}
		
		
		public global::Array<object> players;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController _g1;
		
	}
}
