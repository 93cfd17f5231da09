namespace lorvinor.logic {
	/// <summary>
	/// Look-ups in the league's player lists: by position, and the player's own points.
	/// </summary>
	public class LeagueHelper {
		/// <summary>
		/// The players' places and trends are kept in the storage between lobby visits; a trend
		/// is worked out again at most once every trendUpdateDelay seconds.
		/// </summary>
		public LeagueHelper(global::lorvinor.storage.IStorage storage, int trendUpdateDelay) {
			this._storage = storage;
			this._trendUpdateDelay = trendUpdateDelay;
		}
		
		
		public global::lorvinor.storage.IStorage _storage;
		
		public int _trendUpdateDelay;
		
		/// <summary>
		/// Sets each player's trend: 1 for a better place than at the last check, -1 for a worse
		/// one, 0 for the same place or a player not seen before. Until trendUpdateDelay seconds
		/// have passed since a player's last check, the trend and place saved then are kept. A
		/// new sub-league starts afresh. Saved as "subLeagueId|id,place,trend,time|...".
		/// </summary>
		public virtual void checkPlayerTrends(global::Array<object> leaguePlayers, double subLeagueId) {
			double now = global::Date.now().getTime();
			global::haxe.ds.StringMap<object> saved = new global::haxe.ds.StringMap<object>();
			string stored = global::haxe.lang.Runtime.toString(this._storage.@get("leaguePlayersTrends", default(global::haxe.lang.Null<bool>)));
			if (( ( stored != null ) && ( stored != "" ) )) {
				global::Array<object> entries = global::haxe.lang.StringExt.split(stored, "|");
				if (( global::haxe.lang.Runtime.toString(entries[0]) == global::Std.@string(subLeagueId) )) {
					for (int i = 1; i < entries.length; i++) {
						global::Array<object> fields = global::haxe.lang.StringExt.split(global::haxe.lang.Runtime.toString(entries[i]), ",");
						saved.@set(global::haxe.lang.Runtime.toString(fields[0]), fields);
					}
					
				}
				
			}
			
			global::Array<object> lines = new global::Array<object>();
			for (int i = 0; i < leaguePlayers.length; i++) {
				global::lorvinor.data.dto.division.LeaguePlayerDTO player = ((global::lorvinor.data.dto.division.LeaguePlayerDTO) (leaguePlayers[i]) );
				string key = global::Std.@string(player.id);
				global::Array<object> fields = ((global::Array<object>) (saved.@get(key).@value) );
				int place = player.position;
				if (( fields == null )) {
					player.trend = 0;
					player.trendTimestamp = now;
				}
				else {
					int savedPlace = global::Std.parseInt(global::haxe.lang.Runtime.toString(fields[1])).@value;
					double savedTime = global::Std.parseFloat(global::haxe.lang.Runtime.toString(fields[3]));
					if (( ( now - savedTime ) < ( this._trendUpdateDelay * 1000.0 ) )) {
						player.trend = global::Std.parseInt(global::haxe.lang.Runtime.toString(fields[2])).@value;
						player.trendTimestamp = savedTime;
						place = savedPlace;
					}
					else {
						player.trend = ( ( player.position < savedPlace ) ? 1 : ( ( player.position > savedPlace ) ? -1 : 0 ) );
						player.trendTimestamp = now;
					}
					
				}
				
				lines.push(((((( key + "," ) + place ) + "," ) + player.trend ) + "," ) + global::Std.@string(player.trendTimestamp));
			}
			
			this._storage.save("leaguePlayersTrends", ( ( global::Std.@string(subLeagueId) + "|" ) + lines.join("|") ), default(global::haxe.lang.Null<bool>));
		}
		
		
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
