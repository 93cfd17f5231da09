/*
 * Deferred action that, when invoked with no arguments, clears action tags on the tutorial table
 * scene by calling setActionForPlayer with 0 for table positions 0, 2 and 3.
 */
using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	public class FtueFixedGameTableController_removeActionTags_908__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_removeActionTags_908__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			// Position 1 is never passed here, so any tag shown there stays.
			this._g._gameScene.setActionForPlayer(0, 0);
			this._g._gameScene.setActionForPlayer(2, 0);
			this._g._gameScene.setActionForPlayer(3, 0);
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController _g;
		
	}
}
