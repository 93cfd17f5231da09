namespace lorvinor.models {
	/// <summary>
	/// A message the target list shows beside the player's row while it moves: a title, a text, and
	/// the position the row starts from. updateData gives the message the row's new position.
	/// </summary>
	public class LeagueProgressMessageDataModel : global::haxe.lang.HxObject {
		public LeagueProgressMessageDataModel(int startPosition, string title) {
			this.startPosition = startPosition;
			this.title = title;
			this.updateData(startPosition);
		}
		
		public int startPosition;
		
		public string title;
		
		public string message;
		
		public virtual void updateData(int position) {
		}
	}
	
	/// <summary>
	/// The player gained points and overtook others.
	/// </summary>
	public class LeagueProgressMessageOvertakeDataModel : global::lorvinor.models.LeagueProgressMessageDataModel {
		public LeagueProgressMessageOvertakeDataModel(int startPosition) : base(startPosition, "OVERTAKE!") {
		}
		
		public override void updateData(int position) {
			this.message = ( "You moved up to place " + global::haxe.lang.Runtime.toString(position) );
		}
	}
	
	/// <summary>
	/// The player gained points but kept the place.
	/// </summary>
	public class LeagueProgressMessageWinDataModel : global::lorvinor.models.LeagueProgressMessageDataModel {
		public LeagueProgressMessageWinDataModel(int startPosition, double points) : base(startPosition, "WELL DONE!") {
			this.points = points;
			this.updateData(startPosition);
		}
		
		public double points;
		
		public override void updateData(int position) {
			this.message = ( ( "+" + global::haxe.lang.Runtime.toString(this.points) ) + " league points" );
		}
	}
	
	/// <summary>
	/// Others passed the player without the player gaining points.
	/// </summary>
	public class LeagueProgressMessagePassedDataModel : global::lorvinor.models.LeagueProgressMessageDataModel {
		public LeagueProgressMessagePassedDataModel(int startPosition) : base(startPosition, "YOU WERE PASSED") {
		}
		
		public override void updateData(int position) {
			this.message = ( "You dropped to place " + global::haxe.lang.Runtime.toString(position) );
		}
	}
	
	/// <summary>
	/// The player climbed into the top three.
	/// </summary>
	public class LeagueProgressMessageTopPositionDataModel : global::lorvinor.models.LeagueProgressMessageDataModel {
		public LeagueProgressMessageTopPositionDataModel(int startPosition) : base(startPosition, "TOP 3!") {
		}
		
		public override void updateData(int position) {
			this.message = ( ( "You are number " + global::haxe.lang.Runtime.toString(position) ) + " in your division" );
		}
	}
	
	/// <summary>
	/// The player entered a better zone; status 1 is the promotion zone, 2 the staying zone.
	/// </summary>
	public class LeagueProgressMessageZoneDataModel : global::lorvinor.models.LeagueProgressMessageDataModel {
		public LeagueProgressMessageZoneDataModel(int startPosition, int status) : base(startPosition, "NEW ZONE!") {
			this.status = status;
			this.updateData(startPosition);
		}
		
		public int status;
		
		public override void updateData(int position) {
			this.message = ( (this.status == 1) ? "You are in the promotion zone" : "You are in the safe zone" );
		}
	}
}
