/*
 * Deferred action for the tutorial table. It keeps the controller and a bet amount given at
 * creation. When invoked with no arguments, it tells the controller's game scene to drop the
 * player action labels for that amount, then returns null.
 */
using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	public class FtueFixedGameTableController_dropLabelsAction_971__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_dropLabelsAction_971__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController _g, double __temp_betAmount226) : base(0, 0) {
			this._g = _g;
			this.__temp_betAmount226 = __temp_betAmount226;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this._g._gameScene.dropPlayerActionLabels(this.__temp_betAmount226);
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController _g;
		
		public double __temp_betAmount226;
		
	}
}
