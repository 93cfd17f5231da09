namespace lorvinor.controllers {
	/// <summary>
	/// How the player left the lobby: for an online game, the chosen table (id, buy-in limits,
	/// blind and image), the buy-in chosen in the buy-in popup, if any, and the league the player
	/// is in.
	/// </summary>
	public class LobbyResult : global::sydenor.common.controllers.infra.ControllerResultBase {
		public LobbyResult(global::sydenor.common.controllers.infra.ControllerBase controller, global::lorvinor.controllers.LobbyResultType type) : base(controller) {
			this.type = type;
		}
		
		
		public global::lorvinor.controllers.LobbyResultType type;
		
		public double id;
		
		public double minBuyIn;
		
		public double maxBuyIn;
		
		public double bigBlind;
		
		public string image;
		
		public global::haxe.lang.Null<double> selectedBuyIn;
		
		public global::lorvinor.data.dto.division.DivisionInfoDTO leagueInfo;
		
	}
}
