namespace lorvinor.models {
	/// <summary>
	/// The header row that opens a status band of the league table.
	/// </summary>
	public class LeagueSeparatorModel : global::haxe.lang.HxObject {
		public LeagueSeparatorModel(string title, int status) {
			this.title = title;
			this.status = status;
		}
		
		
		public string title;
		
		public int status;
		
	}
}
