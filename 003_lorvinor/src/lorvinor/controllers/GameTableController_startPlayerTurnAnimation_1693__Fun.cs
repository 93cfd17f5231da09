namespace lorvinor.controllers {
	/// <summary>
	/// Builds the turn start when the action runs, so the seat is looked up from the players as
	/// they sit at that moment.
	/// </summary>
	public class GameTableController_startPlayerTurnAnimation_1693__Fun : global::haxe.lang.Function {
		public GameTableController_startPlayerTurnAnimation_1693__Fun(double playerId, global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this.playerId = playerId;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			int pos = this._g._gameTableProcessor.getPlayerPosition(this.playerId);
			return new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.controllers.GameTableController_startPlayerTurnAnimation_1697__Fun(pos, this.playerId, this._g).Delegate), true);
		}
		
		
		public double playerId;
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
}
