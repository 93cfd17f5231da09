namespace lorvinor.controllers.popup {
	/// <summary>
	/// Shows the level-up popup with the server popup's data and ends with the player's choice.
	/// </summary>
	public class LevelUpPopupController : sm.shared.BasePopupController<global::lorvinor.presenters.popup.LevelUpPopupResult, global::lorvinor.presenters.popup.LevelUpPopup> {
		public LevelUpPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
		
		public global::lorvinor.data.dto.ServerPopupDTO _popupData;
		
		public virtual void setupData(global::lorvinor.data.dto.ServerPopupDTO popupData) {
			this._popupData = popupData;
		}
		
		public override void onInitialize() {
			base.onInitialize();
			this._popup.setData(this._popupData);
		}
	}
}
