namespace lorvinor.logic {
	/// <summary>
	/// Look-ups in the league's player lists: by position, and the player's own points.
	/// </summary>
	public class LeagueHelper {
		/// <summary>
		/// The league player at that position, or null when the list has none there.
		/// </summary>
		public static global::lorvinor.data.dto.division.LeaguePlayerDTO getPlayerFromLeagueList(global::Array<object> leaguePlayers, int position) {
			if (( leaguePlayers == null )) {
				return null;
			}
			
			for (int i = 0; i < leaguePlayers.length; i++) {
				global::lorvinor.data.dto.division.LeaguePlayerDTO player = ((global::lorvinor.data.dto.division.LeaguePlayerDTO) (leaguePlayers[i]) );
				if (( player.position == position )) {
					return player;
				}
			}
			
			return null;
		}
		
		
		/// <summary>
		/// The competitor of the target list for the league player at that position, or null.
		/// </summary>
		public static global::lorvinor.models.CompetitorModel getCompetirorFromFullLeagueList(global::Array<object> leaguePlayers, int position) {
			global::lorvinor.data.dto.division.LeaguePlayerDTO player = global::lorvinor.logic.LeagueHelper.getPlayerFromLeagueList(leaguePlayers, position);
			if (( player == null )) {
				return null;
			}
			
			return new global::lorvinor.models.CompetitorModel(player.id, player.position, player.status, player.winningPoints, player.imageUrl, new global::haxe.lang.Null<bool>(false, true));
		}
		
		
		/// <summary>
		/// The user's league points among the target list's competitors; 0 when the user is not
		/// among them.
		/// </summary>
		public static double getUserPoints(global::Array<object> competitors, double userId) {
			if (( competitors == null )) {
				return 0.0;
			}
			
			for (int i = 0; i < competitors.length; i++) {
				global::lorvinor.data.dto.TargetCompetitorDTO competitor = ((global::lorvinor.data.dto.TargetCompetitorDTO) (competitors[i]) );
				if (( competitor.playerId == userId )) {
					return competitor.winningPoints;
				}
			}
			
			return 0.0;
		}
		
		
	}
}
