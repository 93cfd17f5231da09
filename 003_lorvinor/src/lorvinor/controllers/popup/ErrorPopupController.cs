namespace lorvinor.controllers.popup {
	/// <summary>
	/// Shows an error in the system popup and completes with the button the player chose.
	/// </summary>
	public class ErrorPopupController : sm.shared.BasePopupController<lorvinor.presenters.SystemPopupResult, lorvinor.presenters.SystemPopup> {
		public ErrorPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
		
		
		/// <summary>
		/// Needs the popup that onInitialize made, so it is called after build.
		/// </summary>
		public virtual void setErrorData(lorvinor.presenters.SystemPopupData errorData) {
			this._popup.setData(errorData);
			if (string.Equals(errorData.button2Title, string.Empty)) {
				this._popup.btnContainer_OneBtn();
			}
		}
		
		
	}
}
