namespace lorvinor.presenters.popup {
	public enum LevelUpPopupResultType {
		CLOSED, TABLE_SELECTED
	}
	
	
	/// <summary>
	/// How the level-up popup was left: closed, or with a table picked (its minimum buy-in and
	/// image).
	/// </summary>
	public class LevelUpPopupResult : global::haxe.lang.HxObject {
		public LevelUpPopupResult(global::lorvinor.presenters.popup.LevelUpPopupResultType type, global::haxe.lang.Null<double> selectedTableMinBuyIn, string selectedTableImage) {
			this.type = type;
			this.selectedTableMinBuyIn = selectedTableMinBuyIn;
			this.selectedTableImage = selectedTableImage;
		}
		
		
		public global::lorvinor.presenters.popup.LevelUpPopupResultType type;
		
		public global::haxe.lang.Null<double> selectedTableMinBuyIn;
		
		public string selectedTableImage;
		
	}
}
