namespace lorvinor.models {
	/// <summary>
	/// One player's row in the league table; the user's own row (isYou) is the one pinned to the
	/// list's edge.
	/// </summary>
	public class LeaguePlayerModel : global::momo.widgets.StickyItemModel {
		public LeaguePlayerModel(double id, string name, string imageUrl, double winningPoints, double position, int status, double trend, global::haxe.lang.Null<bool> isYou) : base() {
			this.id = id;
			this.name = name;
			this.imageUrl = imageUrl;
			this.winningPoints = winningPoints;
			this.position = ((int) (position) );
			this.status = status;
			this.trend = ((int) (trend) );
			this.isYou = ( (isYou.hasValue) ? (isYou.value) : (false) );
		}
		
		
		public double id;
		
		public string name;
		
		public string imageUrl;
		
		public double winningPoints;
		
		public int position;
		
		public int status;
		
		public int trend;
		
		public bool isYou;
		
	}
}
