namespace lorvinor.controllers.popup {
	/// <summary>
	/// Shows a reward the server granted (the server popup's data) until the player claims it.
	/// </summary>
	public class ClaimRewardPopupController : sm.shared.BasePopupController<global::Unit, global::lorvinor.presenters.popup.ClaimRewardPopup> {
		public ClaimRewardPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
		
		public virtual void setupData(global::lorvinor.data.dto.ServerPopupDTO data) {
			this._popup.setupData(data);
		}
	}
}
